/*
 * List query options that default to page size 20 and page 0. They also carry filter, order,
 * search and randomization settings.
 */
namespace NorvoNia.Framework.Api
{
    public class DataListRequestOptions
    {
        public DataListRequestOptions()
        {
            PageSize = 20;
            PageNb = 0;
        }

        public int PageSize { get; set; }
        public int PageNb { get; set; }
        public string Filter { get; set; }
        public string Order { get; set; }
        public string Search { get; set; }
        public string SearchFields { get; set; }
        public bool FullDto { get; set; }
        public bool Randomize { get; set; }
        public int? DoNotRepeatRandomChecksum { get; set; }


        /// <summary>
        /// Applies the default only when SearchFields is null or empty. A value that is only
        /// whitespace is kept as it is.
        /// </summary>
        public void SetSearchFieldsIfEmpty(string defaultValue)
        {
            if (string.IsNullOrEmpty(this.SearchFields))
                this.SearchFields = defaultValue;
        }

    }
}
