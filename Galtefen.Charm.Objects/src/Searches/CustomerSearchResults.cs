/*
 * One page of customer search results: the query, the paging figures and the total count. Each hit
 * is flattened into name, email, Gid, three address lines and three phone number and type pairs.
 */
using System.Collections.Generic;
using System;


namespace Galtefen.Charm.Objects.Searches
{
    public class CustomerSearchResults
    {
        public string Query { get; set; }
        public int Took { get; set; }
        public int Skipped { get; set; }
        public int Total { get; set; }
        public IEnumerable<CustomerSearchResultItem> Items { get; set; }
    }

    /// <summary>
    /// Phones sit in three numbered slots rather than a list, so a fourth number has no place in
    /// this item.
    /// </summary>
    public class CustomerSearchResultItem
    {
        public string FullName { get; set; }
        public string Email { get; set; }
        public Guid Gid { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string PhoneNum1 { get; set; }
        public string PhoneType1 { get; set; }
        public string PhoneNum2 { get; set; }
        public string PhoneType2 { get; set; }
        public string PhoneNum3 { get; set; }
        public string PhoneType3 { get; set; }
    }
}
