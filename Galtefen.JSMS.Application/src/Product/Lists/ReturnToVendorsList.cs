/*
 * Lists returns to vendor, which are ReceivedOrder rows of the ReturnToVendor type, read-only. A
 * new return starts in the return wizard and a stored one opens in the return form taken from the
 * service locator. After each modal dialog is disposed, RefreshItems reloads the rows in a fresh
 * unit of work.
 */
using System.Collections;
using System.Linq;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>The returns to vendor (Products tab): a new one starts in the return wizard, a stored one opens in the return form.</summary>
    public class ReturnToVendorsList : ObjectListForm
    {
        public ReturnToVendorsList(AppSession session) : base(session, typeof(ReceivedOrder), "Returns To Vendor", false)
        {
            // Returns share the received order type, so the RTV number is read from roNumber.
            AddColumn(nameof(ReceivedOrder.roNumber), "RTV Number", false);
            AddColumn(nameof(ReceivedOrder.invoiceNumber), "Invoice Number", false);
            AddColumn("vendor.name", "Vendor", false);
            AddColumn(nameof(ReceivedOrder.billDate), "Bill Date", false, "d");
            AddColumn(nameof(ReceivedOrder.status), "Status", false);
            AddColumn(nameof(ReceivedOrder.totalQty), "Qty", false);
        }

        protected override IList LoadItems()
        {
            // The filter is the mirror of the received orders list, so a ReceivedOrder row shows
            // in only one of the two lists, depending on its type.
            return uow.Query<ReceivedOrder>().Where(ro => ro.type == ReceivedOrderType.ReturnToVendor).ToList();
        }

        protected override void NewItem()
        {
            using (var wizard = new ReturnToVendorWizardForm(appSession))
            {
                wizard.ShowDialog(this);
            }
            RefreshItems();
        }

        protected override void OpenItem(object item)
        {
            using (var form = ServiceLocator.Resolve<ReturnToVendorForm2>())
            {
                // Only the id is handed over, not the row object from this list's unit of work.
                form.LoadExisting(((ReceivedOrder)item).id);
                form.ShowDialog(this);
            }
            RefreshItems();
        }
    }
}
