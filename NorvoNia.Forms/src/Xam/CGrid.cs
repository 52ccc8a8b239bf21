namespace NorvoNia.Xam
{
    /// <summary>
    /// The grid that the XAML names CGrid is UI.MyGrid.
    /// </summary>
    public class CGrid : UI.MyGrid
    {
    }
}
