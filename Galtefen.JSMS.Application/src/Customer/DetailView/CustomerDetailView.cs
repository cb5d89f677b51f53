/*
 * Event handlers for the customer detail form that edit the customer's wish list, life events and
 * policy opt-in statuses, and print its grids and a wish-list report. To add an item, a handler
 * opens a nested unit of work from _uow, shows a dialog on the new object, and commits only on OK.
 * Cancelling disposes the nested unit, so the new item is discarded. All nine XPCollections
 * resolve their session through xpCState_ResolveSession, so they share one unit of work.
 */
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Constants;
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Application.Customer.DetailView
{
    using Customer = Galtefen.JSMS.Business.Model.Customer;

    public partial class CustomerDetailView : DetailViewBaseForm
    {

        private void btnAddWishList_Click(object sender, EventArgs e)
        {
            using (var nestedUOW = _uow.BeginNestedUnitOfWork())
            {
                // The new item must reference the copy of the customer that belongs to the nested
                // unit's own session.
                Customer customerIn_nestedUow = nestedUOW.GetNestedObject(_customer);

                CustomerWishlistItem customerWishlistItem = new CustomerWishlistItem(nestedUOW)
                {
                    customer = customerIn_nestedUow
                };

                customerIn_nestedUow.wishList.Add(customerWishlistItem);

                using (WishListView wishlistFrm = new WishListView(this.currentSession, customerWishlistItem))
                {
                    if (wishlistFrm.ShowDialog() == DialogResult.OK)
                    {
                        nestedUOW.CommitChanges();
                        // CommitChanges moves the changes into _uow. GetParentObject maps the new
                        // item to its _uow copy, which is then added to the form's customer.
                        _customer.wishList.Add(nestedUOW.GetParentObject(customerWishlistItem));
                    }
                }
            }
        }
        private void btnDeleteWishList_Click(object sender, EventArgs e)
        {
            _customer.wishList.Remove(getFocusedWishListItem());
        }
        private void btnPrintWishList_Click(object sender, EventArgs e)
        {
            var report = new CustomerWishListReport();
            report.lbStoreName.Text = currentSession.settings.system.getSettingAsString(SettingKeys.skSystemStoreName);
            report.lbTitle.Text = CustomerDetailResource.CustomerDetail_WishListAndLiftEventsTitle;
            // The report's collection uses the customer's session and holds only this one
            // customer.
            report.xpMain.Session = _customer.Session;
            report.xpMain.Add(_customer);
            report.ShowPreviewDialog();
        }

        private void btnPrintSalesHistory_Click(object sender, EventArgs e)
        {
            this.gridControl1.ShowPrintPreview();
        }

        private void btnAddLifeEvents_Click(object sender, EventArgs e)
        {
            using(var nestedUOW = _uow.BeginNestedUnitOfWork())
            {
                Customer customerIn_nestedUow = nestedUOW.GetNestedObject(_customer);

                CustomerMilestone customerMilestone = new CustomerMilestone(nestedUOW)
                {
                    MainCustomer = customerIn_nestedUow
                };

                customerIn_nestedUow.milestones.Add(customerMilestone);

                using (LifeEventsView lifeEventsFrm = new LifeEventsView(this.currentSession, customerMilestone))
                {
                    if (lifeEventsFrm.ShowDialog() == DialogResult.OK)
                    {
                        nestedUOW.CommitChanges();
                        _customer.milestones.Add(nestedUOW.GetParentObject(customerMilestone));
                    }
                }
            }
        }
        private void btnRemoveLifeEvent_Click(object sender, EventArgs e)
        {
            // Removes the item from the collection held in _uow. Nothing is persisted until that
            // unit of work is committed.
            _customer.milestones.Remove(getFocusedMilestoneItem());
        }
        private CustomerMilestone getFocusedMilestoneItem()
        {
            // GetRow returns null for an invalid handle, and the cast returns null for a row of
            // another type.
            return gridView3.GetRow(gridView3.FocusedRowHandle) as CustomerMilestone;
        }

        private void btnPrintCreditHistory_Click(object sender, EventArgs e)
        {
            this.gcCustomerCreditLog.ShowPrintPreview();
        }

        private void xpCState_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            // Created lazily on the first resolve. Every later data source then gets this same
            // unit of work.
            if (_uow == null)
            {
                _uow = this.currentSession.BeginUnitOfWork();
            }
            e.Session = _uow;
        }

        private JSMSGridControl gcLifeEvents;

        private void BtnLifeEventsPrint_Click(object sender, EventArgs e)
        {
            this.gcLifeEvents.ShowJSMSPrintPreview(CustomerDetailResource.CustomerDetail_LifeEventsTitle, currentSession.settings.system.getSettingAsString(SettingKeys.skSystemStoreName), false);
        }

        private void labelControl18_Click(object sender, EventArgs e)
        {

        }

        private void labelControl20_Click(object sender, EventArgs e)
        {

        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            // Each status is reset inside the customer's session and is saved only when that
            // session commits.
            foreach (var item in _customer.PolicyOptStatuses)
            {
                item.Reset();
            }
        }
    }
}
