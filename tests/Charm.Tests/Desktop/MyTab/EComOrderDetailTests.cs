/*
 * Two tests drive the eCom click-and-collect detail view models against the fixture's system
 * session. The first saves an order with one two-unit line and its generated fulfillment lines,
 * keeps only the ids, and loads the order by id into the detail view model, so its lines come back
 * from the database rather than from the objects built here. It then sets a pick location on the
 * line and recalculates. The second wraps an unsaved fulfillment detail that has no order line
 * straight in the line view model.
 */
using System.Linq;
using System.Threading.Tasks;
using Charm.Tests.Business;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Application.TabControls.ECom;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Xunit;

namespace Charm.Tests.Desktop.MyTab
{
    /// <summary>
    /// A click-and-collect order being processed, opened again from the eCom tab as its detail view loads it:
    /// its fulfillment lines are read back from the database, and once each is picked from a location it can
    /// be set ready for pickup.
    /// </summary>
    [Collection("Business")]
    public class EComOrderDetailTests
    {
        private readonly BusinessFixture _fixture;

        public EComOrderDetailTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public async Task AnOrderBeingProcessedOpensWithItsLinesAndIsReadyOncePicked()
        {
            int orderId, floorId;
            using (var uow = Session.BeginUnitOfWork())
            {
                // The database is shared by the "Business" collection, so a return-bin location is
                // added only when none exists yet.
                if (!uow.Query<ProductLocation>().Any(l => l.returnBin))
                    new ProductLocation(uow) { description = "Returns", returnBin = true };
                var floor = new ProductLocation(uow) { description = "ECOM-FLOOR" };
                var ring = new Product(uow) { styleNumber = "ECOM-RING", title = "Ring", price = 250m };
                var order = new EComOrder(uow) { SiteEComOrderId = 9501, OrderNumber = "ECOM-9501", State = EComOrderState.Processing, ReservedLocation = floor };
                order.Details.Add(new EComOrderDetail(uow) { SiteOrderDetailMasterId = 1, Product = ring, QtyOrdered = 2, UnitSalePrice = 250m });
                // Fulfillment lines are generated from the order detail before the commit; one
                // detail of quantity 2 is expected to yield the single line asserted below.
                order.GenerateFulfillmentDetails();
                uow.CommitChanges();
                // Ids are read after CommitChanges, once the objects are saved, and only the ids
                // leave this unit of work.
                orderId = order.id;
                floorId = floor.id;
            }

            using (var viewModel = new EComClickAndCollectOrderDetailViewModel(Session))
            {
                await viewModel.LoadOrderWithId(orderId);
                var line = Assert.Single(viewModel.Details);
                Assert.Equal("ECOM-RING", line.StyleNumber);
                Assert.Equal(2, line.QtyOrdered);
                // No line has a pick location yet, so the order must not be ready for pickup.
                Assert.False(viewModel.CanSetReadyForPickup);

                line.PickedFromLocationId = floorId;
                // The flag is read only after CalculateTotals, the step this test relies on to
                // refresh it once a line's location changes.
                viewModel.CalculateTotals();
                Assert.True(viewModel.CanSetReadyForPickup);
            }
        }

        [Fact]
        public void AFulfillmentLineWithoutItsOrderLineShowsAPlaceholder()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                // The fulfillment detail has an empty order and no order line, so even with a
                // quantity of 2 the line shows "??", no product id and a zero total.
                var line = new EComClickAndCollectOrderDetailFulfillmentViewModel(new EComOrderFulfillmentDetail(uow) { EComOrder = new EComOrder(uow), Qty = 2 }, 0);
                Assert.Equal("??", line.StyleNumber);
                Assert.Null(line.ProductId);
                Assert.Equal(0m, line.Total);
            }
        }
    }
}
