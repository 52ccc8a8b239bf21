namespace NorvoNia
{
    /// <summary>
    /// An item of NewsList
    /// </summary>
    public class NewsItem
    {
    }
}
