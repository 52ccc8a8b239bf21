/*
 * A text font: the regular and bold font names and files, and the adjustments the renderers apply
 * to its size, its vertical position, its letter and its line spacing. System fonts have no files;
 * their names stand for the files.
 */
namespace NorvoNia.Xam
{
    public class FontPreset
    {
        public string Id { get; }
        public string IdBold { get; }
        public string Filename { get; }
        public string FilenameBold { get; }

        public double AdjustSize { get; set; }
        public double AdjustYPos { get; set; }
        public float LetterSpacing { get; set; }
        public float LineSpacing { get; set; } = 1;

        public FontPreset(string id, string idBold, string filename, string filenameBold,
            double adjustSize, double adjustYPos, double letterSpacing)
        {
            Id = id;
            IdBold = idBold;
            Filename = filename;
            FilenameBold = filenameBold;
            AdjustSize = adjustSize;
            AdjustYPos = adjustYPos;
            LetterSpacing = (float)letterSpacing;
        }

        public FontPreset(string id, string idBold, double adjustSize, double adjustYPos, double letterSpacing)
            : this(id, idBold, id, idBold, adjustSize, adjustYPos, letterSpacing)
        {
        }
    }
}
