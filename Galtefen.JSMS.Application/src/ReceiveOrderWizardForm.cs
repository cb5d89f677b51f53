/*
 * Runs a wizard that collects a vendor, whether the receipt comes from a purchase order, which
 * order, and a stock location, then passes them to a receive-order form on Finish. One unit of
 * work backs the vendor, order and location collections. The Next and Prev handlers skip the order
 * page when the second radio option is chosen. Reaching the completion page copies the lookup
 * values into fields and summary labels. The order page will not move forward until a grid click
 * has set an order.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.ComponentModel;
using System.Linq;
using Galtefen.Charm.Objects.Specs.Store.Inventory;

namespace Galtefen.JSMS.Application
{
    public partial class ReceiveOrderWizardForm : DetailViewBaseForm
    {
        /// <summary>
        /// All three XPO collections resolve to this session, so the lookups and the grid share one
        /// unit of work.
        /// </summary>
        private UnitOfWork _uow;
        /// <summary>
        /// Stays null until the grid is clicked; while it is null, the order page refuses to move
        /// forward.
        /// </summary>
        private PurchaseOrder _selectedPO;
        /// <summary>
        /// Read from the lookups only when the completion page is shown.
        /// </summary>
        private int _vendorId;
        private int _locationId;

        public ReceiveOrderWizardForm(AppSession currentSession)
          : base(currentSession)
        {
            this.InitializeComponent();
            this._uow = currentSession.BeginUnitOfWork();
        }

        /// <summary>
        /// If _uow is still null when a collection asks for a session, one is opened here, so every
        /// collection gets the same instance.
        /// </summary>
        private void xpVendors_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            if (this._uow == null)
                this._uow = this.currentSession.BeginUnitOfWork();
            e.Session = (DevExpress.Xpo.Helpers.ISessionProvider)this._uow;
        }

        private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
        {
            // The wizard hides while the receive form runs modally, then closes after that form
            // returns.
            this.Hide();
            using (ReceiveOrderForm receiveOrderForm = ServiceLocator.Resolve<ReceiveOrderForm>())
            {
                // Index 1 means receiving without an order, so null is passed even if an order was
                // clicked earlier.
                receiveOrderForm.CreateNewReceiveOrder(this.radioGroup1.SelectedIndex == 1 ? null : this._selectedPO?.id, this._vendorId, this._locationId);
                receiveOrderForm.ShowDialog();
            }
            this.Close();
        }

        /// <summary>
        /// Each failed check sets Handled, which keeps the wizard on the current page.
        /// </summary>
        private void wizardControl1_NextClick(
          object sender,
          DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            if (((sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "welcomeWizardPage1" && this.lkVendor.EditValue == null))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please Select A Vendor and Order Type before Continuing");
                e.Handled = true;
            }
            if ((sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "wizardPage3" && this.lkLocation.EditValue == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please Select a Location before Continuing");
                e.Handled = true;
            }

            if ((sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "wizardPage1" && this.radioGroup1.SelectedIndex == -1)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Please Select whether receiving from a Purchase Order or not.");
                e.Handled = true;
            }

            // With index 1, Next goes from the order-type page straight to the location page,
            // skipping wizardPage2.
            if (this.radioGroup1.SelectedIndex == 1 && (sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "wizardPage1")
            {
                this.wizardControl1.SelectedPage = this.wizardPage3;
                e.Handled = true;
            }
        }

        private void wizardControl1_SelectedPageChanged(
          object sender,
          DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            // Next blocks empty vendor and location, so both lookups hold ids by the time this
            // page appears.
            if ((sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "completionWizardPage1")
            {
                this._vendorId = Convert.ToInt32(this.lkVendor.EditValue);
                this._locationId = Convert.ToInt32(this.lkLocation.EditValue);
                this.lbLocation.Text = this.lkLocation.Text;
                this.lbVendor.Text = this.lkVendor.Text;
                if (this._selectedPO != null)
                {
                    this.lbPurchaseOrder.Text = this._selectedPO.poNumber;
                    this.labelControl3.Text = this._selectedPO.name;
                }
            }
            if ((sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "wizardPage2")
                this.UpdatePOVisibility();
        }

        private void wizardControl1_PrevClick(
          object sender,
          DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
        {
            // Mirrors the forward skip, so Back from the location page returns to the order-type
            // page.
            if (this.radioGroup1.SelectedIndex == 1 && (sender as DevExpress.XtraWizard.WizardControl).SelectedPage.Name == "wizardPage3")
            {
                this.wizardControl1.SelectedPage = this.wizardPage1;
                e.Handled = true;
            }
        }

        public void UpdatePOVisibility()
        {
            // Replaces the designer criteria with one that also excludes orders in
            // TransferredToOracle status; it runs on load and each time the order page is shown.
            this.xpPOs.Criteria = XPQuery<PurchaseOrder>.TransformExpression(this.xpPOs.Session, po => po.isSubmitted && po.status != PurchaseOrderStatus.TransferredToOracle);
        }

        private void wizardPage2_PageValidating(
          object sender,
          DevExpress.XtraWizard.WizardPageValidatingEventArgs e)
        {
            // Only forward moves are checked, so Back works without a selection.
            if (e.Direction == DevExpress.XtraWizard.Direction.Forward && this._selectedPO == null)
            {
                e.Valid = false;
                if (!e.Valid)
                    e.ErrorText = Properties.Resources.WizarRecibePOMandatory;
            }
        }

        /// <summary>
        /// The `as` cast leaves _selectedPO null when the focused row is not a PurchaseOrder.
        /// </summary>
        private void gcPOs_Click(object sender, EventArgs e) => this._selectedPO = this.gvPOs.GetRow(this.gvPOs.FocusedRowHandle) as PurchaseOrder;

        private void ReceiveOrderWizardForm_Load(object sender, EventArgs e) => this.UpdatePOVisibility();

    }
}
