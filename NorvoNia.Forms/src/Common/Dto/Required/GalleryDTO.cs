/*
 * Describes a gallery with title texts, keywords, colour, image id, priority and share link, plus
 * its list of GalleryImageDTO items.
 */
using System.Collections.Generic;

namespace NorvoNia.Common.Dto.Required
{
	public class GalleryDTO
	{
		/// <summary>
		/// Starts with an empty image list and an empty ShareLink, so both read as empty rather
		/// than null until JSON values replace them.
		/// </summary>
		public GalleryDTO()
		{
			Images = new List<GalleryImageDTO>();
			ShareLink = "";
			New = false;
		}

		public string Id { get; set; }

		public string Keywords { get; set; }

		public string Title { get; set; }

		public string Subtitle { get; set; }

		public string Desc { get; set; }

		public List<GalleryImageDTO> Images { get; set; }

		public bool New { get; set; }

		public int Priority { get; set; }

		public string ShareLink { get; set; }

		public string ImageId { get; set; }

		public string ImageColor { get; set; }
	}
}
