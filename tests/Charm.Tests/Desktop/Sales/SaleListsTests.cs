/*
 * Saves an open sale, an in-progress layaway and a fulfilled layaway, then checks which of them
 * each list's criteria selects from the shared business database. Listed does the saving and
 * querying. Each test compares the ids it returns with the ones it expects.
 */
using System.Linq;
using Charm.Tests.Business;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Lists;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Xunit;

namespace Charm.Tests.Desktop.Sales
{
    /// <summary>
    /// The invoices the My tab's parked list and the Sales tab's list read, with their views' conditions: a sale
    /// parked open, a layaway in progress (saved with its deposit) and a completed layaway.
    /// </summary>
    [Collection("Business")]
    public class SaleListsTests
    {
        private readonly BusinessFixture _fixture;

        public SaleListsTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        /// <summary>
        /// Saves the three invoices in one unit of work and returns, in ascending order, the ids of
        /// those the criteria selects. The out values give each invoice's id, so callers can name
        /// the ones they expect.
        /// </summary>
        private int[] Listed(CriteriaOperator criteria, out int open, out int layaway, out int completed)
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                var parked = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Open };
                var inProgress = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Layaway, state = Invoice.InvoiceState.InProgress };
                var fulfilled = new Invoice(uow) { invoiceType = Invoice.InvoiceType.Layaway, state = Invoice.InvoiceState.Fulfilled };
                uow.CommitChanges();
                open = parked.id;
                layaway = inProgress.id;
                completed = fulfilled.id;
            }
            var ids = new[] { open, layaway, completed };
            // A second unit of work reads back what was committed. The Where keeps only the three
            // new ids, so invoices other tests left in the shared database don't change the
            // result. OrderBy makes the comparison independent of the order the query returns rows
            // in.
            using (var uow = Session.BeginUnitOfWork())
                return new XPCollection(uow, typeof(Invoice), criteria).Cast<Invoice>().Select(i => i.id).Where(ids.Contains).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void TheParkedListShowsALayawayInProgressButNotOnceCompleted()
        {
            var listed = Listed(ParkedInvoicesListView.ParkedCriteria, out var open, out var layaway, out _);
            Assert.Equal(new[] { open, layaway }, listed);
        }

        [Fact]
        public void TheSalesListShowsTheInvoicesPastOpen()
        {
            var listed = Listed(InvoiceListView.SalesCriteria, out _, out var layaway, out var completed);
            Assert.Equal(new[] { layaway, completed }, listed);
        }
    }
}
