using NorvoNia.Xam;

namespace NorvoNia
{
	public class CMyListItem
	{
		public string Desc { get; set; }
		public string Parameters { get; set; }
		public string Image { get; set; }
		public FontIconsPreset FontIcon { get; set; }
		public string Tag { get; set; }
		public bool Selected { get; set; }
		/// <summary>
		/// Override font name for text/icon items (i.e. for FA icons)
		/// </summary>
		public string FontOverride { get; set; }
	}
}
