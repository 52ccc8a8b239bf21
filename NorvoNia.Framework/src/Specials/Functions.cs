namespace NorvoNia.Specials
{
    /// <summary>
    /// Shared static helpers, imported with "using static" by DTO files
    /// </summary>
    public static class Functions
    {
    }
}
