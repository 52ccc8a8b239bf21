namespace NorvoNia.Main
{
    /// <summary>
    /// Units of a calculator entry
    /// </summary>
    public enum PhotoCalcUnits
    {
    }
}
