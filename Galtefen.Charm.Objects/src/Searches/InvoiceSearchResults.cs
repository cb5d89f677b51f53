/*
 * One page of invoice search results, echoing the query, the paging figures, the total and the
 * open-only flag. Each hit gives ids, numbers, customer name, state, amounts and fulfilment.
 */
using System.Collections.Generic;
using System;
using Galtefen.Charm.Objects.Invoices;


namespace Galtefen.Charm.Objects.Searches
{
    public class InvoiceSearchResults
    { 
        public string Query { get; set; }
        public int Took { get; set; }
        public int Skipped { get; set; }
        public int Total { get; set; }
        public bool OnlyOpen { get; set; }
        public IEnumerable<InvoiceSearchResultItem> Items { get; set; }
    }

    public class InvoiceSearchResultItem
    {
        /// <summary>
        /// A string here, while the other search result items use Guid ids.
        /// </summary>
        public string Gid { get; set; }
        public string InvoiceNumber { get; set; }
        public string InvoiceReferenceNumber {get; set; }
        public string CustomerFullName { get; set; }
        public Invoice.InvoiceState State { get; set; }
        public decimal Subtotal { get; set; }
        public decimal Balance { get; set; }
        public bool IsFulfilled { get; set; }
        /// <summary>
        /// Not nullable, so it holds DateTime.MinValue when never set, even for an unfulfilled
        /// invoice.
        /// </summary>
        public DateTime FulfilledDate { get; set; }
    }
}
