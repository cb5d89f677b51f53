/*
 * Serves customer data over HTTP under the "customer" route prefix, behind the authorization
 * filter. Get looks up one Customer by its GUID inside a unit of work and returns it converted to
 * a store DTO, or null if no row matches. Search filters CustomerList rows by the query text,
 * orders them by id, turns each into a result item, and counts and pages them within one unit of
 * work. Contact fields are masked on the materialized page only after the unit of work is
 * disposed.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.Charm.Objects.Searches;
using Galtefen.JSMS.Server.OwinSelfHosting;
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Net.Http;
using System.Web.Http;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Server.Controllers
{
    [RoutePrefix("customer")]
    [AuthorizationFilter]
    public class CustomerController: ApiController
    {
        private IAppSession _appSession;
        private MaskInfoHelper _maskInfoHelper;
        public CustomerController(IAppSession session, MaskInfoHelper maskInfoHelper)
        {
            _appSession = session;
            _maskInfoHelper = maskInfoHelper;
        }

        /// <summary>
        /// The "?." after FirstOrDefault makes a missing customer return null rather than throw,
        /// and the lookup completes before the unit of work is disposed.
        /// </summary>
        [Route("{gid}")]
        public Charm.Objects.DTO.Customer.StoreCustomerDto Get(Guid gid)
        {
            using (var unitOfWork = _appSession.BeginUnitOfWork())
            {
                return unitOfWork.Query<Customer>()
                                 .FirstOrDefault(c => c.Gid == gid)?
                                 .AsCharmObject();
            }
        }

        /// <summary>
        /// Address1 is the raw address, or "" when it is null. Address2 is built only when that
        /// address is non-blank and city is non-null. For example, city "Springfield", state "IL"
        /// and zip "62701" give "Springfield, IL 62701". A null state or zip joins as empty text.
        /// Address3 is always "".
        /// </summary>
        private CustomerSearchResultItem CustomerSearchItemFromCustomerList(CustomerList c)
        {
            string fullAddress1 = c.address ?? "";
            string fullAddress2 = "";
            string fullAddress3 = "";

            if (!string.IsNullOrWhiteSpace(fullAddress1) 
                && c.city != null)
            {
                fullAddress2 = c.city + ", " + c.state + " " + c.zipCode;
            }

            return new CustomerSearchResultItem
            {
                FullName = c.fullName,
                Email = c.email,
                Gid = c.gid,
                Address1 = fullAddress1,
                Address2 = fullAddress2,
                Address3 = fullAddress3,
                PhoneNum1 = c.phoneNum1,
                PhoneNum2 = c.phoneNum2,
                PhoneNum3 = c.phoneNum3,
                PhoneType1 = c.phoneType1,
                PhoneType2 = c.phoneType2,
                PhoneType3 = c.phoneType3
            };
        }

        [Route("search")]
        public CustomerSearchResults Search(SearchRequest searchRequest)
        {
            var results = new CustomerSearchResults
            {
                Query = searchRequest.Query,
                Took = searchRequest.Take,
                Skipped = searchRequest.Skip
            };

            using (var unitOfWork = _appSession.BeginUnitOfWork())
            {
                // A row matches when the query text occurs in its email or its full name. Ordering
                // by id keeps page boundaries stable between requests.
                var allCustomers = unitOfWork.Query<CustomerList>()
                                             .Where(c => c.email.StartsWith(searchRequest.Query)
                                                      || c.email.Contains(searchRequest.Query)
                                                      || c.email.EndsWith(searchRequest.Query)
                                                      || c.fullName.StartsWith(searchRequest.Query)
                                                      || c.fullName.Contains(searchRequest.Query)
                                                      || c.fullName.EndsWith(searchRequest.Query))
                                             .OrderBy(c => c.id)
                                             .Select(c => CustomerSearchItemFromCustomerList(c));

                // Total counts every match before paging. With 45 matches, Skip 20 and Take 10,
                // Total is 45 and Items holds the 21st to 30th rows by id. Both calls enumerate
                // the unit-of-work query, so they must run inside the using block.
                results.Total = allCustomers.Count();
                results.Items = allCustomers.Skip(searchRequest.Skip)
                                            .Take(searchRequest.Take)
                                            .ToArray();
            }

            // Masking runs on the in-memory array, so it changes only the returned items and never
            // the stored rows.
            foreach (var item in results.Items)
            {
                item.Email = _maskInfoHelper.MaskEmail(item.Email);
                item.PhoneNum1 = _maskInfoHelper.MaskPhone(item.PhoneNum1);
                item.PhoneNum2 = _maskInfoHelper.MaskPhone(item.PhoneNum2);
                item.PhoneNum3 = _maskInfoHelper.MaskPhone(item.PhoneNum3);
                item.Address1 = _maskInfoHelper.MaskAddress(item.Address1);
                item.Address2 = _maskInfoHelper.MaskAddress(item.Address2);
                item.Address3 = _maskInfoHelper.MaskAddress(item.Address3);
            }

            return results;
        }
    }
}
