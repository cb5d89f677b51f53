/*
 * Lists vendors read-only. New and existing vendors are edited in a vendor detail view built with
 * the list's session. The list reloads in a fresh unit of work after each view closes. The base
 * delete path first asks canDelete, so vendors that are still referenced are refused.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>The vendors (Products tab): each opens in the vendor screen, where a new one is made too.</summary>
    public class VendorList : ObjectListForm
    {
        public VendorList(AppSession session) : base(session, typeof(ProductVendor), "Vendors", false)
        {
            AddColumn(nameof(ProductVendor.code), "Code", false);
            AddColumn(nameof(ProductVendor.name), "Name", false);
            AddColumn(nameof(ProductVendor.contactFirstName), "Contact First Name", false);
            AddColumn(nameof(ProductVendor.contactLastName), "Contact Last Name", false);
        }

        protected override void NewItem()
        {
            using (var detailView = new VendorDetailView(appSession))
            {
                detailView.createNew();
                detailView.ShowDialog(this);
            }
            RefreshItems();
        }

        protected override void OpenItem(object item)
        {
            using (var detailView = new VendorDetailView(appSession))
            {
                // Unlike the order lists, the vendor object itself is passed rather than its id.
                detailView.loadVendor((ProductVendor)item);
                detailView.ShowDialog(this);
            }
            RefreshItems();
        }

        protected override bool CanDelete(object item, out string message)
        {
            // The message is set on every call, but the base delete handler shows it only when
            // canDelete returns false. When it returns true, the handler goes on to confirm,
            // delete, commit and reload.
            message = "This Vendor Cannot be Deleted because it has existing referenced Product or Web Product Records.";
            return ((ProductVendor)item).canDelete();
        }
    }
}
