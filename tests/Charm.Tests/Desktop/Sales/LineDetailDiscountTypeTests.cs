using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Charm.Tests.Business;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;
using Xunit;

namespace Charm.Tests.Desktop.Sales
{
    /// <summary>
    /// The sale line detail's discount type list, as its InitializeComponent reads it from the view's resources:
    /// each entry's value is the DiscountType the view compares and stores (Backout Tax opens the back-out dialog).
    /// And the view's form2obj, as its Update button runs it, on a line of the business test database, and its
    /// discount boxes when the user empties them.
    /// </summary>
    [Collection("Business")]
    public class LineDetailDiscountTypeTests
    {
        private readonly BusinessFixture _fixture;

        public LineDetailDiscountTypeTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void TheDiscountTypeListOffersEachDiscountTypeUnderItsValue()
        {
            var resources = new ComponentResourceManager(typeof(InvoiceLineItemDetailView));
            var values = new[] { "Items1", "Items4", "Items7", "Items10" }
                .Select(key => (int)resources.GetObject("imageComboBoxEdit1.Properties." + key));
            Assert.Equal(Enum.GetValues(typeof(InvoiceDetail.DiscountType)).Cast<int>(), values);
            Assert.Equal("Backout Tax", resources.GetString("imageComboBoxEdit1.Properties.Items9"));
        }

        [Fact]
        public void ALineWithNoLocationOnAnOrderReadyForPickupTakesTheLocationChosen()
        {
            // the view's discount editors recalculate the line's totals, which read the tax rate
            Session.settings.system.setSetting("system.tax.percent", "0.10");
            int locationId, productId;
            using (var uow = Session.BeginUnitOfWork())
            {
                var location = new ProductLocation(uow) { description = "Pickup shelf" };
                var product = new Product(uow) { styleNumber = "PICKUP-HAT", title = "Hat", price = 15m, cost = 5m, Taxable = false };
                uow.CommitChanges();
                locationId = location.id;
                productId = product.id;
            }

            var im = new InvoiceManager(Session);
            im.createNew();
            var line = im.invoice.AddSale(im.getProdById(productId));
            line.location = null;
            im.invoice.state = Invoice.InvoiceState.ReadyForPickup;
            using (var view = new InvoiceLineItemDetailView { was = Session, manager = im.getInvoiceDetailManager(line) })
            {
                ((LookUpEdit)view.Controls.Find("lkLocation", true).Single()).EditValue = locationId;
                view.form2obj();
            }
            Assert.Equal(locationId, line.location.id);
        }

        /// <summary>A new sale holding one line of a new product, as the sale screen opens the line's detail.</summary>
        private (InvoiceManager, InvoiceDetail) NewSaleLine(string styleNumber)
        {
            // the view's discount editors recalculate the line's totals, which read the tax rate
            Session.settings.system.setSetting("system.tax.percent", "0.10");
            int productId;
            using (var uow = Session.BeginUnitOfWork())
            {
                var product = new Product(uow) { styleNumber = styleNumber, title = "Cap", price = 20m, cost = 5m, Taxable = false };
                uow.CommitChanges();
                productId = product.id;
            }

            var im = new InvoiceManager(Session);
            im.createNew();
            return (im, im.invoice.AddSale(im.getProdById(productId)));
        }

        [Fact]
        public void ClearingTheDiscountAmountLeavesTheLineWithoutOne()
        {
            var (im, line) = NewSaleLine("CLEAR-CAP");
            line.discountType = InvoiceDetail.DiscountType.Fixed;
            using (var view = new InvoiceLineItemDetailView { was = Session, manager = im.getInvoiceDetailManager(line) })
            {
                var amount = (TextEdit)view.Controls.Find("edtAmount", true).Single();
                amount.EditValue = 5m;
                // the user empties the box, leaves it and presses Update
                amount.EditValue = null;
                typeof(InvoiceLineItemDetailView).GetMethod("edtAmount_Validating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { amount, new CancelEventArgs() });
                view.form2obj();
            }
            Assert.Equal(0m, line.discountAmount);
        }

        [Fact]
        public void LeavingAnEmptiedDiscountPercentBoxIsAccepted()
        {
            var (im, line) = NewSaleLine("CLEAR-PCT");
            line.discountType = InvoiceDetail.DiscountType.Percent;
            var leaving = new CancelEventArgs();
            using (var view = new InvoiceLineItemDetailView { was = Session, manager = im.getInvoiceDetailManager(line) })
            {
                var percent = (SpinEdit)view.Controls.Find("edtPercent", true).Single();
                percent.EditValue = null;
                typeof(InvoiceLineItemDetailView).GetMethod("edtPercent_Validating", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { percent, leaving });
            }
            Assert.False(leaving.Cancel);
        }
    }
}
