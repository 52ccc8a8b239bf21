namespace NorvoNia.UI
{
    /// <summary>
    /// Kind of calculator key; it picks the key's colour
    /// </summary>
    public enum CalcButtonType
    {
        Number,
        Clear,
        Operator,
        Other
    }
}
