/*
 * Pairs a context label with a JSON payload held as text.
 */
namespace NorvoNia.Common.Dto
{
    public class ReportJsonDto
    {
        public string Context { get; set; }
        public string Json { get; set; }
    }
}
