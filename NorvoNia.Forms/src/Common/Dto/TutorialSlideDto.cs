/*
 * One tutorial slide: a tag, an image, action and description texts, and a priority number.
 */
using System.Drawing;
using NorvoNia.Framework;

namespace NorvoNia.Common.Dto
{
	public class TutorialSlideDto
	{
		public string Id { get; set; }
		public string Tag { get; set; }
		public string Image { get; set; }
		public string TextAction { get; set; }
		public string TextDesc { get; set; }
		public int Priority { get; set; }
	}
}
