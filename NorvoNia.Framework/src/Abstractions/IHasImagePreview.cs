namespace NorvoNia.Framework.Abstractions
{
    public interface IHasImagePreview
    {
        /// <summary>
        ///     Example highlight color
        /// </summary>
        string ImageColor { get; set; }


        /// <summary>
        ///     resized image for quick data load. Like in messenger photo previews - no need to load the image quck
        /// </summary>
        string PreviewBase64 { get; set; }
    }
}
