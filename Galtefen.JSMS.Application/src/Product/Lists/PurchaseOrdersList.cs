/*
 * Lists purchase orders read-only in the base grid and hands both new and stored orders to a
 * purchase order screen taken from the service locator. Each screen is shown modally and disposed.
 * RefreshItems then opens a fresh unit of work and reloads the rows, so whatever the screen saved
 * shows up.
 */
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using PurchaseOrder = Galtefen.JSMS.Business.Model.PurchaseOrder;
using PurchaseOrderDetailView = Galtefen.CYDETIA.Application.Product.PurchaseOrderDetailView;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>The purchase orders (Products tab and the inventory order report): each opens in the purchase order screen, where a new one is made too.</summary>
    public class PurchaseOrdersList : ObjectListForm
    {
        public PurchaseOrdersList(AppSession session) : base(session, typeof(PurchaseOrder), "Purchase Orders", false)
        {
            AddColumn(nameof(PurchaseOrder.poNumber), "PO Number", false);
            AddColumn(nameof(PurchaseOrder.name), "Name", false);
            // The dotted path shows the related vendor's name, and AddColumn strips the dot,
            // giving the column the name colvendorname.
            AddColumn("vendor.name", "Vendor", false);
            // The "d" format is shown as a date and "c2" as a number with two decimals.
            AddColumn(nameof(PurchaseOrder.orderDate), "Order Date", false, "d");
            AddColumn(nameof(PurchaseOrder.status), "Status", false);
            AddColumn(nameof(PurchaseOrder.total), "Total", false, "c2");
        }

        protected override void NewItem()
        {
            using (var form = ServiceLocator.Resolve<PurchaseOrderDetailView>())
            {
                form.CreateNew();
                form.ShowDialog(this);
            }
            RefreshItems();
        }

        protected override void OpenItem(object item)
        {
            using (var form = ServiceLocator.Resolve<PurchaseOrderDetailView>())
            {
                // Only the order's id is passed, so the row object held by this list's unit of
                // work never reaches the screen.
                form.LoadPurchaseOrder(((PurchaseOrder)item).id);
                form.ShowDialog(this);
            }
            RefreshItems();
        }
    }
}
