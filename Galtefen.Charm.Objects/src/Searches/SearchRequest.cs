/*
 * General search query with Take and Skip paging counts.
 */
namespace Galtefen.Charm.Objects.Searches
{
    public class SearchRequest
    {
        public string Query { get; set; }
        public int Take { get; set; }
        public int Skip { get; set; }
    }
}
