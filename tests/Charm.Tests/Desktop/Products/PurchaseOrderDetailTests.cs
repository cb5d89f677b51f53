/*
 * One test saves a vendor and an order with a bill date and two product lines, then reopens the
 * order in the detail view resolved from the service locator. LoadPurchaseOrder is non-public, so
 * it is invoked by reflection with the id before the form is shown, and Application.DoEvents then
 * lets the form handle pending messages. The checks read private fields and controls found by
 * name. The loaded order must be the first item of the form's bound collection, and the vendor
 * lookup must show the vendor's id with no other visible control over it. The hidden bill-date
 * editor must still hold the date, and the details grid must show two rows.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Charm.Tests.Business;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Galtefen.CYDETIA.Application.Product;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Xunit;

namespace Charm.Tests.Desktop.Products
{
    /// <summary>
    /// A saved purchase order opened again from the purchase order list, as its OpenItem does: the detail view
    /// loads it by id and shows its vendor (no other field over it) and lines, and keeps its bill date in the editor the
    /// layout hides.
    /// </summary>
    [Collection("Business")]
    public class PurchaseOrderDetailTests
    {
        private readonly BusinessFixture _fixture;

        public PurchaseOrderDetailTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void ASavedOrderReopensWithItsVendorDateAndLines()
        {
            int orderId, vendorId;
            using (var uow = Session.BeginUnitOfWork())
            {
                var vendor = new ProductVendor(uow) { name = "PO-VENDOR", code = "POV" };
                var order = new PurchaseOrder(uow) { vendor = vendor, name = "PO-REOPEN", billDate = new DateTime(2026, 3, 4) };
                foreach (var style in new[] { "PO-HAT", "PO-GLOVE" })
                    order.purchaseOrderDetails.Add(new PurchaseOrderDetail(uow) { product = new Product(uow) { styleNumber = style, title = style, price = 10m }, styleNumber = style, qtyordered = 3 });
                uow.CommitChanges();
                orderId = order.id;
                vendorId = vendor.id;
            }

            using (var form = ServiceLocator.Resolve<PurchaseOrderDetailView>())
            {
                // GetMethod returns null if the method is renamed, so Invoke fails at that point;
                // the id is passed boxed in the argument array.
                typeof(PurchaseOrderDetailView).GetMethod("LoadPurchaseOrder", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { orderId });
                form.Show();
                Application.DoEvents();
                // Assert.Same demands the very same object: the order held in _PO must be the
                // first item of xpCPurchaseOrder, not a second copy loaded separately.
                Assert.Same(form.GetType().GetField("_PO", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form), ((DevExpress.Xpo.XPCollection)form.GetType().GetField("xpCPurchaseOrder", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form))[0]);
                var vendorBox = (LookUpEdit)form.Controls.Find("lkVendor", true).Single();
                Assert.Equal(vendorId, vendorBox.EditValue);
                // Only siblings in the lookup's own parent are compared, by their visible bounds.
                Assert.DoesNotContain(vendorBox.Parent.Controls.Cast<Control>(), c => c != vendorBox && c.Visible && c.Bounds.IntersectsWith(vendorBox.Bounds));
                // the bill date's layout item is one of the layout's hidden items
                var billDate = (DateEdit)form.Controls.Find("dateEdit1", true).Single();
                Assert.Equal(new DateTime(2026, 3, 4), billDate.EditValue);
                // The editor stays invisible even though the form is shown, yet it keeps the bound
                // date.
                Assert.False(billDate.Visible);
                Assert.Equal(2, ((DevExpress.XtraGrid.Views.Base.ColumnView)((GridControl)form.Controls.Find("gcDetails", true).Single()).MainView).RowCount);
                form.Close();
            }
        }
    }
}
