namespace NorvoNia.Xam
{
    /// <summary>
    /// How ImageFit sizes its image: filling the width, or fitting the height
    /// </summary>
    public enum ImageFitStyle
    {
        FillFitWidth,
        FitFitHeight
    }
}
