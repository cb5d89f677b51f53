/*
 * Runs text searches over customer and product list views through an XPO session, which it either
 * receives or opens on an application session's data layer. Each query property and search method
 * builds a new XPQuery on that one shared session, so all results come from it. Customer matches
 * are copied into search result objects and capped, while product matches are returned as list
 * entities.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Data
{
    public class SearchData
    {
        /// <summary>
        /// Search data session
        /// </summary>
        Session _session;


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s"></param>
        public SearchData(Session s) { _session = s; }
        
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="s"></param>
        public SearchData(AppSession s) { _session = new Session(s.dataLayer); }

        /// <summary>
        /// Gets the customer query for accessing and manipulating
        /// </summary>
        public XPQuery<Galtefen.JSMS.Business.Model.Customer> customerStorageData { get { return new XPQuery<Galtefen.JSMS.Business.Model.Customer>(_session); } }
        /// <summary>
        /// Like customerStorageData, this builds a fresh product query on the shared session each
        /// time it is read.
        /// </summary>
        public XPQuery<Galtefen.JSMS.Business.Model.Product> productStorageData { get { return new XPQuery<Galtefen.JSMS.Business.Model.Product>(_session); } }
        /// <summary>
        /// Returns customers whose email or full name contains searchString anywhere; the
        /// StartsWith and EndsWith tests match nothing that Contains does not. Each matching list
        /// view row is copied into a CustomerSearchResult, and Take(500) keeps at most 500 of them.
        /// With no ordering, which 500 are kept when more match is not set by this code.
        /// </summary>
        public List<CustomerSearchResult> findCustomerByEmailOrName(string searchString)
        {
            return (from customers in new XPQuery<Business.Model.listViews.CustomerList>(_session)
                   where  (customers.email.StartsWith(searchString) ||
                           customers.email.EndsWith(searchString) ||
                           customers.email.Contains(searchString) ||
                           customers.fullName.Contains(searchString) ||
                           customers.fullName.StartsWith(searchString) ||
                           customers.fullName.EndsWith(searchString)
                          )
                   select new CustomerSearchResult()
                   { 
                       fullName = customers.fullName,
                       email    = customers.email,
                       gid      = customers.gid,
                       id       = customers.id,
                       address  = customers.address,
                       city     = customers.city,
                       state    = customers.state,
                       zipCode  = customers.zipCode,

                       phoneNum1  = customers.phoneNum1,
                       phoneNum2  = customers.phoneNum2,
                       phoneNum3  = customers.phoneNum3,
                       phoneType1 = customers.phoneType1,
                       phoneType2 = customers.phoneType2,
                       phoneType3 = customers.phoneType3,
                   }).Take(500).ToList();
        }

        /// <summary>
        /// Matches products whose style number or title contains searchString and that are Active.
        /// Unlike the customer search, the results are not capped and are the list view objects
        /// themselves, not copies.
        /// </summary>
        internal List<Business.Model.listViews.ProductList> findProductByStyleNumberOrTitle(string searchString)
        {
            return (from products in new XPQuery<Business.Model.listViews.ProductList>(_session)
                    where  (products.styleNumber.StartsWith(searchString) ||
                            products.styleNumber.EndsWith(searchString) ||
                            products.styleNumber.Contains(searchString) ||
                            products.title.Contains(searchString) ||
                            products.title.StartsWith(searchString) ||
                            products.title.EndsWith(searchString)
                           ) && products.Active

                    select products).ToList() ;
        }
    }
}
