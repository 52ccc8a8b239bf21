namespace NorvoNia.Converters
{
    /// <summary>
    /// The name XAML gives NotConverter: negates a bool
    /// </summary>
    public class BooleanNegationConverter : Xam.Converters.NotConverter
    {
    }
}
