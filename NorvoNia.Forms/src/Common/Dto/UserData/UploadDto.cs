/*
 * Describes an uploaded file by id, owner key, filename and thumbnail, plus an integer upload
 * status whose values are not defined here.
 */
namespace NorvoNia.Common.Dto.UserData
{
    public class UploadDto
    {
        public string Id { get; set; }

        public string PlayerKey { get; set; }

        public string Filename { get; set; }
        
        public string Thumbnail { get; set; }

        public int UploadStatus { get; set; }
    }
}
