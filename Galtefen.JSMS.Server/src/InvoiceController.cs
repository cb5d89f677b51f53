/*
 * Exposes HTTP endpoints under the "invoice" prefix: an anonymous test endpoint that returns a
 * sample invoice, and an authorized search over RptParkedInvoice rows. Search opens a unit of work
 * from the injected session and builds one filtered, id-ordered projection. It counts the full
 * match set, then pages it with Skip and Take before the unit of work is disposed.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Invoices;
using Galtefen.Charm.Objects.Searches;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Model.ReportViews;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace Galtefen.JSMS.Server.Controllers
{
    [RoutePrefix("invoice")]
    [OwinSelfHosting.AuthorizationFilterAttribute]
    public class InvoiceController : ApiController
    {

        private IAppSession _appSession;

        public InvoiceController(IAppSession session)
        {
            _appSession = session;
        }

        [Route("test")]
        [AllowAnonymous]
        [HttpGet]
        public Invoice Test()
        {
            return Invoice.TestInvoice();
        }

        [Route("search")]
        [HttpPost]
        public InvoiceSearchResults Search(InvoiceSearchRequest searchRequest)
        {
            // The request's paging values and query are echoed back, so the caller can match the
            // results to what it asked for.
            var results = new InvoiceSearchResults()
            {
                Query = searchRequest.Query,
                Took = searchRequest.Take,
                Skipped = searchRequest.Skip,
                OnlyOpen = searchRequest.OnlyOpen
            };

            // Initialize Evil static constructor
            new Business.Model.Invoice(null);

            using (var unitOfWork = _appSession.BeginUnitOfWork())
            {
                // Ordering by id gives a stable sequence, so consecutive Skip/Take pages neither
                // overlap nor leave gaps.
                var query = unitOfWork.Query<RptParkedInvoice>()
                    .Where(i =>
                        i.customerName.Contains(searchRequest.Query) ||
                        i.customerName.StartsWith(searchRequest.Query) ||
                        i.invoiceNumber.Contains(searchRequest.Query)
                    ).OrderBy(i => i.id).Select(i => new InvoiceSearchResultItem()
                    {
                        Gid = i.gid.ToString() ?? "",
                        CustomerFullName = i.customerName,
                        InvoiceNumber = i.invoiceNumber
                    });

                // Count runs on the unpaged query, so Total is the number of all matches. For
                // example, 45 matches with Skip 20 and Take 10 give Total 45 and items 21 to 30.
                results.Total = query.Count();

                // ToArray runs the query inside the using block, so it finishes before the unit of
                // work is disposed.
                results.Items = query.Skip(searchRequest.Skip).Take(searchRequest.Take).ToArray();
            }

            return results;


        }
    }
}
