namespace NorvoNia.Forms.Controls
{
    /// <summary>
    /// How a touch control reacts while pressed: shrink, grow, or only change colour.
    /// </summary>
    public enum HotspotReaction
    {
        Minify,
        Zoom,
        Tint
    }
}
