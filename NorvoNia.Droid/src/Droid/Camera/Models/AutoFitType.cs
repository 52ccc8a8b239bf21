namespace NorvoNia.Droid.Camera.Models
{
    /// <summary>
    /// How AutoFitTextureView places the preview: filling the whole view, or fitting the view to
    /// the content's shape.
    /// </summary>
    public enum AutoFitType
    {
        Fill,
        Fit
    }
}
