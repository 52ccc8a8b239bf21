/*
 * Shake is what Animate plays when no value is given; each value selects one branch there.
 */
namespace NorvoNia.Xam.Extensions
{
    /// <summary>
    /// Animations of ViewExtensions.Animate
    /// </summary>
    public enum AnimationType
    {
        Shake,
        FadeIn,
        EntranceX,
        Scale,
        TapDown,
        TapUp,
        Rotate,
        FlipHorizontal,
        FlipVertical
    }
}
