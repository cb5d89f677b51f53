/*
 * Lists only regular received orders, read-only. A new one starts in the receive wizard and a
 * stored one opens in the receive order screen taken from the service locator. After either modal
 * dialog closes and is disposed, RefreshItems rebuilds the unit of work and runs LoadItems again,
 * so the new or edited order appears.
 */
using System.Collections;
using System.Linq;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>The received orders (Products tab, receive inventory): a new one starts in the receive wizard, a stored one opens in the receive order screen.</summary>
    public class ReceivedOrdersList : ObjectListForm
    {
        /// <summary>
        /// This takes IAppSession, but the base constructor casts it to AppSession, so any other
        /// implementation throws InvalidCastException.
        /// </summary>
        public ReceivedOrdersList(IAppSession session) : base(session, typeof(ReceivedOrder), "Received Orders", false)
        {
            AddColumn(nameof(ReceivedOrder.roNumber), "RO Number", false);
            AddColumn(nameof(ReceivedOrder.invoiceNumber), "Invoice Number", false);
            AddColumn("vendor.name", "Vendor", false);
            AddColumn(nameof(ReceivedOrder.billDate), "Bill Date", false, "d");
            AddColumn(nameof(ReceivedOrder.status), "Status", false);
            AddColumn(nameof(ReceivedOrder.totalQty), "Qty", false);
        }

        protected override IList LoadItems()
        {
            // The base would load every ReceivedOrder. This keeps only the Regular type, so
            // returns to vendor, which share the type, stay out. ToList runs the query at once in
            // the current unit of work.
            return uow.Query<ReceivedOrder>().Where(ro => ro.type == ReceivedOrderType.Regular).ToList();
        }

        protected override void NewItem()
        {
            using (var wizard = new ReceiveOrderWizardForm(appSession))
            {
                wizard.ShowDialog(this);
            }
            RefreshItems();
        }

        protected override void OpenItem(object item)
        {
            using (var form = ServiceLocator.Resolve<ReceiveOrderForm>())
            {
                // Only the id is passed, so the screen works apart from the row object held in
                // this list's unit of work.
                form.LoadExisting(((ReceivedOrder)item).id);
                form.ShowDialog(this);
            }
            RefreshItems();
        }
    }
}
