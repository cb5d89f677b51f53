/*
 * Invoice search query with Take and Skip paging, an open-invoices filter and a switch to sort by
 * number.
 */
namespace Galtefen.Charm.Objects.Searches
{
    public class InvoiceSearchRequest
    {
        public string Query { get; set; }
        public int Take { get; set; }
        public int Skip { get; set; }
        public bool OnlyOpen { get; set; }
        public bool SortByNumber { get; set; }
    }
}
