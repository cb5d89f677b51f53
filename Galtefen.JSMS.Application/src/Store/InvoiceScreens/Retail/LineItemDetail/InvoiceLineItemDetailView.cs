/*
 * Edits one invoice line held by an InvoiceDetailManager. onManagerSet casts the manager, loads
 * the line into the editors through obj2form, binds the commission users, commission rows and
 * locations, and locks or hides controls by line type, permissions and invoice state. While the
 * user edits, the price and discount handlers write straight into invoiceDetail and call
 * updateTotals, then updateVisiblilty switches the discount editors and repaints price and total.
 * Update runs form2obj, recalculates the invoice totals and calls update before raising reqSave,
 * while Cancel calls rollbackChanges and raises reqCancel. Validating handlers refuse a zero
 * quantity and, unless the negative-discount setting is on, a negative discount or line total.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Business.Services.Framework;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

using Galtefen.JSMS.Application.Framework.Views;
using Galtefen.JSMS.Application.Framework.Dialogs;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    public partial class InvoiceLineItemDetailView : UserControlView
    {

        /// <summary>
        /// Set in onManagerSet; every other method reaches the line being edited, its invoice and
        /// the session through this manager.
        /// </summary>
        InvoiceDetailManager _idm;
        ILocalizationHelper _localizationHelper;
        ISystemSettingsManager _settingsManager;

        public InvoiceLineItemDetailView()
        {
            InitializeComponent();
            // Resolved once per view: the localization helper rounds currency amounts and the
            // settings manager is read on each discount validation.
            _localizationHelper = ServiceLocator.Resolve<ILocalizationHelper>();
            _settingsManager = ServiceLocator.Resolve<ISystemSettingsManager>();
        }

        /// <summary>
        /// Raised after Cancel has rolled back or after Update has saved, so the hosting screen can
        /// close or refresh this view.
        /// </summary>
        public event EventHandler<EventArgs> reqCancel;
        public event EventHandler<EventArgs> reqSave;

        protected override void onManagerSet()
        {
            base.onManagerSet();

            // In the designer no manager exists, so all binding is skipped there.
            if (!this.DesignMode)
            {
                _idm = (InvoiceDetailManager)manager;

                // obj2form assigns these again after first setting the discount type, so the
                // editors end up matching the stored line.
                edtPercent.EditValue = _idm.invoiceDetail.discountPercent;
                edtAmount.EditValue = _idm.invoiceDetail.discountAmount;

                obj2form();
                repositoryItemLookUpEdit1.DataSource = _idm.getListOfCommissionUsers();
                var cl = _idm.invoiceDetail.commission;
                // A row removed from the commission grid is deleted as an object, not just taken
                // out of the line's collection.
                cl.DeleteObjectOnRemove = true;
                this.gcCommission.DataSource = cl;
                // Keeps the grid from offering detail views for nested collections of commission
                // rows.
                this.gcCommission.ShowOnlyPredefinedDetails = true;

                lkLocation.Properties.DataSource = _idm.getListOfLocations();

                // Quantity is whole numbers only; form2obj still truncates the spin value when
                // storing it.
                seQTY.Properties.IsFloatValue = false;

                // Return lines accept 0 to 10000, but seQTY_Validating and sbUpdate still refuse
                // 0.
                if (_idm.invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.Return)
                {
                    seQTY.Properties.MinValue = 0;
                    seQTY.Properties.MaxValue = 10000;
                }

                // disc is the discount permission; without it the discount editors and the
                // discount type are locked, and the Properties locks further down apply the same
                // rule again.
                bool disc = _idm.appSession.secCheck(SecDefs.JSMS_STORE_SALE_DISCOUNT);
                if (!disc)
                {
                    edtAmount.ReadOnly = true;
                    edtPercent.ReadOnly = true;

                    imageComboBoxEdit1.ReadOnly = true;
                }

                // Restocking fee lines take a quantity from -100 to 0. The manual-change
                // permission unlocks the price, but a fee tied to an earlier detail
                // (refInvoiceDetail set) is checked second and locks both price and quantity
                // again.
                if (_idm.invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.restockingfee)
                {
                    seQTY.Properties.MaxValue = 0;
                    seQTY.Properties.MinValue = -100;
                    if (_idm.appSession.secCheck(SecDefs.JSMS_STORE_RETURN_MANUAL_CHANGEAMT))
                    {
                        txtPrice.Properties.ReadOnly = false;
                    }
                    if (_idm.invoiceDetail.refInvoiceDetail != null)
                    {
                        txtPrice.Properties.ReadOnly = true;
                        seQTY.Properties.ReadOnly = true;
                    }
                }


                // Kit component lines and users who cannot update prices get a locked quantity;
                // OR-ing keeps any lock already set by the restocking-fee branch.
                bool readOnlyForKitItem = !(_idm.canUpdatePrices()) || _idm.invoiceDetail.refKitProductDetail != null;
                seQTY.Properties.ReadOnly = readOnlyForKitItem || seQTY.Properties.ReadOnly;

                // Discounts and comments stay open only for an ecset product outside a kit when
                // prices can be updated; the discount editors also need disc. For example, any
                // other product type keeps them read-only even with full permissions.
                bool readOnlyForECsetLot = (!(_idm.canUpdatePrices()) || (int)_idm.invoiceDetail.product.productType != (int)Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType.ecset || _idm.invoiceDetail.refKitProductDetail != null);
                imageComboBoxEdit1.Properties.ReadOnly = readOnlyForECsetLot || !(disc);
                edtAmount.Properties.ReadOnly = readOnlyForECsetLot || !(disc);
                edtPercent.Properties.ReadOnly = readOnlyForECsetLot || !(disc);

                memoComments.Properties.ReadOnly = readOnlyForECsetLot;

                // ReadOnly and Editable are set together so the commission grid is either fully
                // open or fully closed.
                bool readOnlyCommissions = !_idm.canChangeCommission();
                gvCommission.OptionsBehavior.ReadOnly = readOnlyCommissions;
                gvCommission.OptionsBehavior.Editable = !readOnlyCommissions;

                // An invoice locked by an import error also closes the commission grid unless the
                // user holds the import-error permission, overriding the line above.
                if (_idm.invoiceDetail.Invoice.importErrorLock)
                {
                    if (!(_idm.appSession.secCheck(Business.Services.Framework.Services.SecDefs.JSMS_STORE_WEBORDER_IMPORTERROR)))
                    {
                        gvCommission.OptionsBehavior.Editable = false;
                        gvCommission.OptionsBehavior.ReadOnly = true;
                    }
                }

                // Hiding both the label and the lookup leaves the location unchangeable; form2obj
                // still writes back whatever the hidden lookup holds.
                if (_idm.invoiceDetail.Invoice.IsInFulfilledState())
                {
                    if (!_idm.appSession.secCheck(SecDefs.JSMS_STORE_CHANGE_LOCATION))
                    {
                        //On a fulfilled invoice, don't allow location change without permission
                        lbSetLocation.Visible = false;
                        lkLocation.Visible = false;
                    }

                }
            }
        }

        /// <summary>
        /// Fills the editors from the line. The discount type goes in as an int, the form in which
        /// updateVisiblilty compares it and form2obj casts it back to the enum.
        /// </summary>
        public void obj2form()
        {
            imageComboBoxEdit1.EditValue = (int) _idm.invoiceDetail.discountType;
            edtAmount.EditValue = _idm.invoiceDetail.discountAmount;
            edtPercent.EditValue = _idm.invoiceDetail.discountPercent;
            txtItemDescription.EditValue = _idm.invoiceDetail.description;
            txtItemId.EditValue = _idm.invoiceDetail.product.styleNumber;
            txtListPrice.EditValue = _idm.invoiceDetail.listPrice;
            // Only variable-pricing products get an editable list price; a null product is treated
            // as fixed.
            if (_idm.invoiceDetail.product?.VariablePricing == true)
            {
                this.txtListPrice.Properties.ReadOnly = false;
            }
            else
            {
                this.txtListPrice.Properties.ReadOnly = true;
            }
            seQTY.Value = _idm.invoiceDetail.qty;
            // Price and total are repainted as currency text from the line's current values.
            obj2formPrice();
            pbox1.Image = _idm.invoiceDetail.productImage;
            memoComments.EditValue = _idm.invoiceDetail.comments;
            // With no location on the line the lookup keeps whatever value it already had.
            if (_idm.invoiceDetail.location != null)
            {
                lkLocation.EditValue = _idm.invoiceDetail.location.id;
            }
            
        }

        /// <summary>
        /// Writes "c2" currency strings. Setting txtPrice raises textEdit5_EditValueChanged, whose
        /// TryParse with the default number style refuses a currency symbol, so text such as
        /// "$12.50" leaves the price untouched.
        /// </summary>
        private void obj2formPrice()
        {
            txtPrice.EditValue = _idm.invoiceDetail.price.ToString("c2");
            txtTotal.EditValue = _idm.invoiceDetail.total.ToString("c2");
        }


        /// <summary>
        /// Copies the editors back into the line, discount fields first, then quantity, location,
        /// total and comments.
        /// </summary>
        public void form2obj()
        {
            // decimal.Parse throws on list price text that is not a number.
            _idm.invoiceDetail.listPrice = decimal.Parse(txtListPrice.EditValue.ToString());
            _idm.invoiceDetail.discountType = (Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType)imageComboBoxEdit1.EditValue;
            _idm.invoiceDetail.discountAmount = enteredDiscountAmount();
            // A percent is kept only for the Percent type; any other type stores 0.
            _idm.invoiceDetail.discountPercent = _idm.invoiceDetail.discountType == Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType.Percent ? edtPercent.Value : 0;
            // Truncation drops any fraction, so 2.9 becomes 2.
            _idm.invoiceDetail.qty = Convert.ToInt32(Math.Truncate(seQTY.Value));
            // On a ReadyForPickup invoice a changed location is logged against the product before
            // the line's location is replaced below.
            if (_idm.invoiceDetail.Invoice.state == Invoice.InvoiceState.ReadyForPickup && _idm.invoiceDetail.location?.id != Convert.ToInt32(lkLocation.EditValue))
            {
                _idm.updateLocationForProductLog(Convert.ToInt32(lkLocation.EditValue), _idm.invoiceDetail.product.id);
            }

            _idm.invoiceDetail.location = _idm.getLocationById(Convert.ToInt32(lkLocation.EditValue));
            // Total is qty times price with no discount applied here, e.g. 3 at 12.50 gives 37.50;
            // sbUpdate then has the invoice recalculate its totals.
            _idm.invoiceDetail.total = _idm.invoiceDetail.qty * _idm.invoiceDetail.price;
            // A null memo leaves the stored comments as they were.
            if (memoComments.EditValue != null)
            {
                _idm.invoiceDetail.comments = memoComments.EditValue.ToString();
            }

        }

        private void InvoiceLineItemDetailView_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// txtPrice is editable only in the restocking-fee case set up in onManagerSet. A parsed
        /// price goes into the line, updateTotals recomputes, and the total is shown as a plain
        /// decimal rather than currency text.
        /// </summary>
        private void textEdit5_EditValueChanged(object sender, EventArgs e)
        {
            decimal a;
            if (decimal.TryParse(txtPrice.EditValue.ToString(), out a))
            {
                this._idm.invoiceDetail.price = a;
                this._idm.updateTotals();
                this.txtTotal.EditValue = _idm.invoiceDetail.total;
            }
        }

        /// <summary>
        /// Restocking fee lines hide every discount control and return. Otherwise the combo value
        /// is compared as integer text with each discount type; each matching branch sets which
        /// editors show and repaints price and total.
        /// </summary>
        public void updateVisiblilty()
        {
            if (_idm.invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.restockingfee)
            {
                lblAmount.Visible = false;
                lblDiscount.Visible = false;
                lblPercent.Visible = false;
                imageComboBoxEdit1.Visible = false;
                edtAmount.Visible = false;
                edtPercent.Visible = false;

                return;
            }

            if (imageComboBoxEdit1.EditValue != null)
            {
                if (imageComboBoxEdit1.EditValue.ToString() == ((int)InvoiceDetail.DiscountType.None).ToString())
                {
                    edtAmount.Visible = false;
                    lblPercent.Visible = false;
                    lblAmount.Visible = false;
                    edtPercent.Visible = false;
                    obj2formPrice();
                }

                if (imageComboBoxEdit1.EditValue.ToString() == ((int)InvoiceDetail.DiscountType.Percent).ToString())
                {
                    lblPercent.Visible = true;
                    edtPercent.Visible = true;
                    lblAmount.Visible = false;
                    edtAmount.Visible = false;
                    // In Percent mode the amount box shows the rounded money value, e.g. list
                    // price 200 with 0.15 gives 30.00.
                    edtAmount.Properties.ReadOnly = true; edtAmount.EditValue = _localizationHelper.RoundCurrency(_idm.invoiceDetail.listPrice * edtPercent.Value);
                    obj2formPrice();
                }

                // Fixed and BackoutTax show the same editable amount box.
                if (imageComboBoxEdit1.EditValue.ToString() == ((int)InvoiceDetail.DiscountType.Fixed).ToString())
                {
                    edtPercent.Visible = false;
                    lblPercent.Visible = false;
                    edtAmount.Visible = true;
                    lblAmount.Visible = true;
                    edtAmount.Properties.ReadOnly = false;
                    obj2formPrice();
                }

                if (imageComboBoxEdit1.EditValue.ToString() == ((int)InvoiceDetail.DiscountType.BackoutTax).ToString())
                {
                    edtPercent.Visible = false;
                    lblPercent.Visible = false;
                    edtAmount.Visible = true;
                    lblAmount.Visible = true;
                    edtAmount.Properties.ReadOnly = false;
                    obj2formPrice();
                }
            }
        }

        /// <summary>
        /// The percent counts only while the line's stored type is Percent; otherwise 0 is stored
        /// before totals are recomputed.
        /// </summary>
        private void edtPercent_EditValueChanged(object sender, EventArgs e)
        {
            _idm.invoiceDetail.discountPercent = _idm.invoiceDetail.discountType == InvoiceDetail.DiscountType.Percent ? edtPercent.Value : 0;
            _idm.updateTotals();
            updateVisiblilty();
        }

        /// <summary>
        /// The amount box's value; a cleared box (null or empty) is no discount amount.
        /// </summary>
        private decimal enteredDiscountAmount()
        {
            // Convert.ToString gives an empty string for null, which TryParse refuses just as it
            // refuses non-numeric text, so both yield 0.
            return decimal.TryParse(Convert.ToString(edtAmount.EditValue), out decimal amount) ? amount : 0;
        }

        private void edtAmount_EditValueChanged(object sender, EventArgs e)
        {
            _idm.invoiceDetail.discountAmount = enteredDiscountAmount();
            _idm.updateTotals();
            updateVisiblilty();
        }

        private void lblAmount_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each new commission row is tied to this line as soon as the grid creates it.
        /// </summary>
        private void gvCommission_InitNewRow(object sender, DevExpress.XtraGrid.Views.Grid.InitNewRowEventArgs e)
        {
            InvoiceDetailCommission toupd = this.gvCommission.GetRow(e.RowHandle) as InvoiceDetailCommission;
            toupd.invoiceDetail = this._idm.invoiceDetail;
        }

        /// <summary>
        /// form2obj runs before the quantity check, so the line already holds the form's values
        /// when a zero quantity or a validation failure stops the save; in those cases reqSave is
        /// not raised.
        /// </summary>
        private void sbUpdate_Click(object sender, EventArgs e)
        {
            this.form2obj();
            if (Convert.ToInt32(seQTY.EditValue) != 0)
            {
                try
                {
                    _idm.invoiceDetail.Invoice.CalculateTotals();

                    this._idm.update();
                       
                    if (reqSave != null)
                    {
                        reqSave.Invoke(this,new EventArgs());
                    }
                }
                catch (ValidationFailedException vex)
                {
                    ValidationExceptionView.show(vex, null);
                }

            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Qty Cannot Be 0.", "Invalid Value");
            }

        }

        /// <summary>
        /// sbCancel does not cause validation, so Cancel still works while an editor holds a
        /// refused value.
        /// </summary>
        private void sbCancel_Click(object sender, EventArgs e)
        {
            this._idm.rollbackChanges();
            if (reqCancel != null)
            {
                reqCancel.Invoke(this, new EventArgs());
            }
        }

        /// <summary>
        /// Without OK from the dialog nothing is changed and the line keeps its previous discount
        /// type. On OK, allTaxes = price - TotalAmount and the discount = TotalAmount -
        /// ProductAmount + allTaxes; for price 110, total 100 and product 90 that is 10 and then
        /// 20.
        /// </summary>
        private void imageComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
        {
            //check the disounttype to see if the user wants a backout so we can show the dialog
            if (Convert.ToInt32(this.imageComboBoxEdit1.EditValue) == 3 && this.ParentForm.ActiveControl != null)
            {
                var dlg = new BackOutTaxDiscountForm(_idm.appSession);
                dlg.ShowDialog();
                if(dlg.DialogResult == DialogResult.OK)
                {
                    decimal allTaxes =_idm.invoiceDetail.price - dlg.TotalAmount;
                    decimal finalAmount = dlg.TotalAmount - dlg.ProductAmount + allTaxes;
                    this.edtAmount.EditValue = _localizationHelper.RoundCurrency(finalAmount);
                    this.edtPercent.EditValue = 0;
                    _idm.invoiceDetail.discountAmount = _localizationHelper.RoundCurrency(finalAmount);
                    _idm.invoiceDetail.discountType = (Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType)this.imageComboBoxEdit1.EditValue;
                    _idm.updateTotals();
                    updateVisiblilty();
                }
            }
            else
            {
                //add this for some reason the enity was becoming null after id changed
                if (this.edtAmount.EditValue == null)
                    this.edtAmount.EditValue = 0;
                if (this.edtPercent.EditValue == null)
                    this.edtPercent.EditValue = 0;

                // Null editors are zeroed first, so later reads of the amount and percent see 0.
                _idm.invoiceDetail.discountType = (Galtefen.JSMS.Business.Model.InvoiceDetail.DiscountType)this.imageComboBoxEdit1.EditValue;
                _idm.updateTotals();
                updateVisiblilty();
            }
        }

        /// <summary>
        /// Cancelling keeps focus in the quantity box until a non-zero value is entered.
        /// </summary>
        private void seQTY_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Convert.ToInt32(seQTY.EditValue) == 0)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Negative discounts are refused unless the setting is on (default false); the total
        /// checked is the one already updated by edtAmount_EditValueChanged.
        /// </summary>
        private void edtAmount_Validating(object sender, CancelEventArgs e)
        {
            bool allowNegative = _settingsManager.getSettingAsBool("system.invoice.allownegativediscounts", false);
            decimal wkAmt = enteredDiscountAmount();
            if (!allowNegative)
            {
                if (wkAmt < 0)
                {
                    e.Cancel = true;
                }
                if (_idm.invoiceDetail.total < 0)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Same rule as for the amount, applied to the percent value and the line total.
        /// </summary>
        private void edtPercent_Validating(object sender, CancelEventArgs e)
        {
            bool allowNegative = _settingsManager.getSettingAsBool("system.invoice.allownegativediscounts", false);

            decimal wkPct = edtPercent.Value;
            if (!allowNegative)
            {
                if (wkPct < 0)
                {
                    e.Cancel = true;
                }
                if (_idm.invoiceDetail.total < 0)
                {
                    e.Cancel = true;
                }
            }
        }
    }
}
