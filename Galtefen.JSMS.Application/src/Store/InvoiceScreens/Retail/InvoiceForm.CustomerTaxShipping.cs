/*
 * Handles the retail invoice form's customer, address, shipping, tax, payment and status commands,
 * and keeps the customer and shipping labels in step with the invoice. Every handler works through
 * the shared manager `_mgr` and its `invoice`. Most handlers change the invoice, sometimes save
 * through `_mgr.commitChanges`, and then call `UpdateInvoiceCustomerInfo`, `UpdateButtons`,
 * `RecalculateInvoice` or `_mgr.updateTotals` so the screen matches the new state. Popups for
 * payment, tax rate, carrier and shipping amount open at the cursor and are closed by their own
 * apply and cancel buttons. State changes on the detail grid run with its `PauseBinding` set.
 */
using DevExpress.Data;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.ViewInfo;
using DevExpress.XtraReports.UI;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Client.Store;
using Galtefen.JSMS.Application.Customer.DetailView;
using Galtefen.JSMS.Application.Framework.Dialogs;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Returns;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Shipping;
using Galtefen.JSMS.Business.Data;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Reports;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Services.Reports;
using System;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    using Product = Galtefen.JSMS.Business.Model.Product;
    public partial class InvoiceForm : Controls.BaseForms.BaseForm
    {
        /// <summary>
        /// Redraws the customer panel and the shipping block from the current invoice. With no
        /// customer, only the panel switch runs, so the customer labels keep whatever text they
        /// held before.
        /// </summary>
        private void UpdateInvoiceCustomerInfo()
        {


            // These two labels are cleared first because the branches below set them only when the
            // customer has a company or a client id.
            lblClientId.Text = "";
            lblCompnayName.Text = "";
            if (_mgr.invoice.customer != null)
            {
                pnlCustomerData.Visible = true;
                pnlNoCustomerData.Visible = false;

                lblCustomerName.Text = _mgr.invoice.customer.fullName;
                if (_mgr.invoice.customer.company != null)
                {
                    lblCompnayName.Text = _mgr.invoice.customer.company ?? "";
                }
                // With a document type the id shows as the type code, a hyphen, then the id, for
                // example "DL - 12345". Without a type it shows the bare id.
                if (_mgr.invoice.customer.ClientId != null)
                {
                    if (_mgr.invoice.customer.customerIdDocumentType != null)
                    {
                        lblClientId.Text = _mgr.invoice.customer.customerIdDocumentType.Code + " - " + _mgr.invoice.customer.ClientId;
                    }
                    else
                    {
                        lblClientId.Text = _mgr.invoice.customer.ClientId ?? "";
                    }
                }
                if (_mgr.invoice.customer.CustomerTaxType != null)
                {
                    lblTaxType.Text = _mgr.invoice.customer.CustomerTaxType.Descrip;

                }
                else
                {
                    lblTaxType.Text = "";

                }

                // International addresses put city, state and zip on the second line and the
                // country name on the third. Domestic ones use address1, address2 and then city,
                // state and zip.
                if (_mgr.invoice.billingAddress != null)
                {
                    if (_mgr.invoice.billingAddress.internationalAddress)
                    {
                        lblCustAddress1.Text = _mgr.invoice.billingAddress.address1;
                        lblCustAddress2.Text = _mgr.invoice.billingAddress.CityStateZip;
                        if (_mgr.invoice.billingAddress.country != null)
                        {
                            lblCustCityStateZip.Text = _mgr.invoice.billingAddress.country.name;
                        }
                        else
                        {
                            lblCustCityStateZip.Text = "";
                        }

                    }
                    else
                    {
                        lblCustAddress1.Text = _mgr.invoice.billingAddress.address1;
                        lblCustAddress2.Text = _mgr.invoice.billingAddress.address2;
                        lblCustCityStateZip.Text = _mgr.invoice.billingAddress.CityStateZip;
                    }
                }
                else
                {
                    // With no billing address, the first line shows the resource text and the
                    // other two lines are blanked.
                    lblCustAddress1.Text = Resources.InvoiceViewCustAddress1;
                    lblCustAddress2.Text = "";
                    lblCustCityStateZip.Text = "";
                }
                if (string.IsNullOrEmpty(_mgr.invoice.customer.email))
                {
                    lblCustEmail.Text = "No Email";
                }
                else
                {
                    lblCustEmail.Text = _mgr.invoice.customer.email;
                }
                lbHomePhone.Text = "";
                string mainNumberLabel = null;

                // For Spanish, `mainNumberLabel` is set if any number has phone type id 1. It
                // stays null otherwise, and always in other languages.
                if (_mgr.invoice.customer.phoneNumbers.Count > 0)
                {
                    if (m_Language == "es")
                    {
                        foreach (var pn in _mgr.invoice.customer.phoneNumbers)
                        {
                            if (pn.phoneType != null && pn.phoneType.id == 1)
                            {
                                // The Spanish label is kept for display only: the phone type is
                                // shared and saved with the invoice's session, so its own
                                // description stays as it is.
                                mainNumberLabel = Resources.InvoiceViewMainNumber;
                            }
                        }
                    }
                    var phoneCount = 0;
                    // The loop body runs once. After the first number it sets the counter to the
                    // full count, which ends the loop, so `lbHomePhone` shows only the first
                    // number.
                    while (phoneCount < _mgr.invoice.customer.phoneNumbers.Count && phoneCount != 2)
                    {
                        var phone = _mgr.invoice.customer.phoneNumbers.ElementAt(phoneCount);
                        // The label falls back in order: the Spanish main label for type id 1,
                        // then the type's own description, then "main" when the number has no
                        // type. For example, an English screen with a first phone typed "Cell"
                        // shows "Cell: " and the number.
                        var type = (phone.phoneType?.id == 1 ? mainNumberLabel : null) ?? phone.phoneType?.description ?? "main";

                        lbHomePhone.Text = type + ": " + phone.number;
                        phoneCount = _mgr.invoice.customer.phoneNumbers.Count;
                    }
                }
                lbWorkPhone.Text = "";
                // The second number fills `lbWorkPhone` only when it has both a type and a number.
                // It uses the same Spanish substitution for type id 1.
                if (_mgr.invoice.customer.phoneNumbers.Count > 1)
                {
                    var cpn = _mgr.invoice.customer.phoneNumbers[1];
                    if (cpn.phoneType != null && cpn.number != null)
                        lbWorkPhone.Text = ((cpn.phoneType.id == 1 ? mainNumberLabel : null) ?? _mgr.invoice.customer.phoneNumbers[1].phoneType.description) + ": " + _mgr.invoice.customer.phoneNumbers[1].number.ToString();
                }
            }
            else
            {
                pnlCustomerData.Visible = false;
                pnlNoCustomerData.Visible = true;
            }

            // Within this branch a label is only ever switched to visible. The else branch is the
            // one place that hides them, so a label shown for an earlier address stays visible
            // even when the new field is null.
            if (_mgr.invoice.shippingAddress != null)
            {
                lbShippingTitle.Visible = true;
                if (_mgr.invoice.shippingAddress.internationalAddress)
                {
                    lbShippingAddress1.Text = _mgr.invoice.shippingAddress.address1;
                    lbShippingAddress2.Text = _mgr.invoice.shippingAddress.CityStateZip;
                    if (_mgr.invoice.shippingAddress.country != null)
                    {
                        lbShippingAddress3.Text = _mgr.invoice.shippingAddress.country.name;
                    }
                    else
                    {
                        lbShippingAddress3.Text = "";
                    }

                }
                else
                {
                    lbShippingAddress1.Text = _mgr.invoice.shippingAddress.address1;
                    lbShippingAddress2.Text = _mgr.invoice.shippingAddress.address2;
                    lbShippingAddress3.Text = _mgr.invoice.shippingAddress.CityStateZip;
                }

                if (_mgr.invoice.shippingAddress.address1 != null)
                {
                    lbShippingAddress1.Visible = true;
                }
                if (_mgr.invoice.shippingAddress.address2 != null)
                {
                    lbShippingAddress2.Visible = true;
                }
                if (_mgr.invoice.shippingAddress.CityStateZip != null)
                {
                    lbShippingAddress3.Visible = true;
                }
            }
            else
            {

                lbShippingTitle.Visible = false;
                lbShippingAddress3.Visible = false;
                lbShippingAddress2.Visible = false;
                lbShippingAddress1.Visible = false;
            }

        }

        /// <summary>
        /// The detail dialog is modal, so the manager notice, the label refresh and the
        /// recalculation run only after it closes. Totals are recalculated whether or not anything
        /// was edited.
        /// </summary>
        private void btnCustomerDetail_Click(object sender, EventArgs e)
        {
            var cdv = new CustomerDetailView(_was);
            cdv.loadCustomer(_mgr.invoice.customer);
            cdv.HideNextAndBack();
            cdv.ShowDialog();
            _mgr.customerInfoUpdated();
            UpdateInvoiceCustomerInfo();
            RecalculateInvoice();
        }

        private void btnClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter adds the product whose style number was typed, then clears the box for the next
        /// scan.
        /// </summary>
        private void repositoryItemButtonEdit1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                AddProductToInvoice(((TextEdit)sender).Text);
                ((TextEdit)sender).Text = "";
            }
        }

        /// <summary>
        /// Resolves a typed style number to a product in the invoice's own session and adds it to
        /// the invoice. An unknown style number shows a not-found message in the screen's language.
        /// </summary>
        void AddProductToInvoice(string styleNumber)
        {
            // A store without the setting looks up inactive products too.
            var doInventory = _was.settings.system.getSettingAsBool("inventory.products.showonlyactive", false);

            Product p;
            var pd = new ProductData(_mgr.invoice.Session);
            if (doInventory)
            {
                p = pd.getActiveProductByStyleNumber(styleNumber);
            }
            else
            {
                p = pd.getProductByStyleNumber(styleNumber);
            }
            // The cursor reset and the clearing of the style-number bar run in `finally`, even if
            // the add throws. `UpdateButtons` runs only when the add returns normally.
            if (p != null)
            {
                try
                {
                    AddProductToInvoice(p);
                }
                finally
                {
                    Cursor = Cursors.Default;
                    barEditStyleNumberType.EditValue = "";
                }
                UpdateButtons();
            }
            else
            {
                if (m_Language == "es")
                {
                    XtraMessageBox.Show("Producto no existe en el sistema.", "Producto no existe.");
                }
                else
                {
                    XtraMessageBox.Show("Product Does not exist in the system", "Product Does Not Exist.");
                }

            }
        }

        /// <summary>
        /// The edit's button does the same as pressing Enter: it adds by the typed style number and
        /// clears the text.
        /// </summary>
        private void repositoryItemButtonEdit1_ButtonPressed(object sender, ButtonPressedEventArgs e)
        {
            var te = (TextEdit)sender;
            AddProductToInvoice(te.Text.ToString());
            te.Text = "";
        }

        /// <summary>
        /// The customer is brought into a nested unit of work so the address dialog edits that copy
        /// rather than the invoice session's object directly. The chosen address is applied only on
        /// OK, but `_mgr.commitChanges`, the label refresh and the totals update run whatever the
        /// dialog returns.
        /// </summary>
        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            var nUoW = _mgr.invoice.Session.BeginNestedUnitOfWork();

            var custInNestedUow = nUoW.GetNestedObject<global::Galtefen.JSMS.Business.Model.Customer>(_mgr.invoice.customer);
            var dlg = new ChangeShippingAddressForm(_was, nUoW, custInNestedUow, _mgr.invoice.shippingAddress);

            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _mgr.setShippingAddress(dlg.cShipAddress);

            }
            _mgr.commitChanges();

            UpdateInvoiceCustomerInfo();

            _mgr.updateTotals();

        }

        /// <summary>
        /// A shipped invoice needs an address, carrier and method before the tracking dialog opens.
        /// A pickup invoice skips the dialog and is marked shipped after a yes/no prompt.
        /// </summary>
        private void btnCompleteShip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_mgr.invoice.isPickup && _mgr.invoice.shippingMethod == null)
            {
                XtraMessageBox.Show("Shipping Method is required");
                return;
            }

            if (!_mgr.invoice.isPickup)
            {
                if (_mgr.invoice.shippingAddress == null)
                {
                    XtraMessageBox.Show("Cannot Ship without a Shipping Address, please update invoice before continuing.");
                    return;
                }
                if (_mgr.invoice.shippingCarrier == null)
                {
                    XtraMessageBox.Show("Cannot Ship without a Shipping Carrier Type, please update invoice before continuing.");
                    return;
                }
                if (_mgr.invoice.shippingMethod == null)
                {
                    XtraMessageBox.Show("Cannot Ship without a Shipping Method Type, please update invoice before continuing.");
                    return;
                }


                var dlg = new CompleteShippingForm(_was, _mgr.invoice);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Cursor = Cursors.WaitCursor;
                    // `completeShipping` returns a list of error texts. Each one is shown in its
                    // own message box, and the labels and buttons refresh even when errors came
                    // back.
                    var errors = _mgr.completeShipping(dlg.TrackingNumber, dlg.CarrierId);
                    Cursor = Cursors.Default;

                    if (errors.Count != 0)
                    {
                        errors.ForEach(delegate (string err)
                        {
                            XtraMessageBox.Show(err);
                        });
                    }

                    UpdateInvoiceCustomerInfo();
                    UpdateButtons();
                }
            }
            else
            {
                if (XtraMessageBox.Show("Set as picked up? (Invoice will be done)", "Set as picked up",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Cursor = Cursors.WaitCursor;
                    // The grid's binding is paused while the invoice is marked shipped and saved.
                    // If either step throws, the message is shown and the cursor is reset, but
                    // `PauseBinding` is not set back in that path.
                    try
                    {
                        invoiceDetailListGrid1.PauseBinding = true;
                        _mgr.invoice.SetAsShipped();
                        _mgr.commitChanges();
                        invoiceDetailListGrid1.PauseBinding = false;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message);
                    }
                    Cursor = Cursors.Default;
                }

                UpdateInvoiceCustomerInfo();
                UpdateButtons();

            }
        }

        private void bsiLog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The `using` block disposes the log form once its modal display ends.
            using (var frm = new InvoiceLogViewForm(_mgr.invoice))
            {
                frm.StartPosition = FormStartPosition.CenterParent;
                frm.ShowDialog(this);
            }
        }

        private void barButtonItem2_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new PullOrderCheckListReport(_was, _mgr.invoice.invoiceNumber).showIt();
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            new PrepareOrderCheckListReport(_was, _mgr.invoice.invoiceNumber).showIt();
        }

        /// <summary>
        /// Unlocks the invoice as the signed-in user, then refreshes labels and buttons so they
        /// reflect the unlocked state.
        /// </summary>
        private void bbUnlock_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            _mgr.setUnlocked(_was.user);
            UpdateInvoiceCustomerInfo();
            UpdateButtons();
        }



        private void bbWebOrderCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (XtraMessageBox.Show("Are you sure you wish to Cancel and Void this WebOrder?", "Cancelling Web Order",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The web-order flag is set before the void, which records the fixed reason text.
                // The form closes right after, so nothing on it is refreshed.
                _mgr.setWebOrderCancelled();
                _mgr.voidInvoice("Web Order Cancellation");
                Close();
            }
        }

        /// <summary>
        /// Opens the return dialog on a new return manager from `_mgr`. A
        /// `ConfigurationNeededException` from building or running it shows the configuration view
        /// and then closes this form.
        /// </summary>
        internal void showReturnScreen()
        {
            try
            {
                var retDialog = new ReturnItemForm(_mgr.getNewReturnManager(), _was)
                {
                    StartPosition = FormStartPosition.CenterParent
                };
                retDialog.ShowDialog(this);

                UpdateInvoiceCustomerInfo();
                // `DoEvents` lets pending window messages run before the grid re-reads its
                // selection from the invoice.
                System.Windows.Forms.Application.DoEvents();
                invoiceDetailListGrid1.selectionChanged(_mgr.invoice);
                UpdateButtons();
            }
            catch (ConfigurationNeededException ex)
            {
                new Galtefen.JSMS.Application.Framework.Dialogs.ConfigurationExceptionView(ex).ShowDialog(this);
                Close();
            }
        }

        private void btnPayAcct_Click(object sender, EventArgs e)
        {
            popupControlContainer1.ShowPopup(Cursor.Position);
        }

        /// <summary>
        /// Applies a store-credit payment taken from the payment popup. For example, with a credit
        /// balance of 50, an entry of 60 shows the over-balance message and returns with the popup
        /// still open for correction. An entry of 30 adds a payment of 30.
        /// </summary>
        private void btnApplyPayment_Click(object sender, EventArgs e)
        {
            var pAmount = 0.00M;
            // The amount cannot be more than the customer's store-credit balance. Negative amounts
            // and zero pass this check. An unparsable or empty entry shows a message and leaves the
            // popup closed.
            if (decimal.TryParse(txtPaymentAmount.EditValue?.ToString(), out pAmount))
            {
                if (pAmount > _mgr.invoice.customer.CreditBalance)
                {
                    if (m_Language == "es")
                    {
                        XtraMessageBox.Show("El monto del pago es por más de un hilo, por favor ajuste.", "Condiciones de mayor cantidad de equilibrio.");
                    }
                    else
                    {
                        XtraMessageBox.Show("The Payment Amount is for more than the balance, please adjust.", "Payment Amount Greater than Balance.");
                    }
                    // This return skips `HidePopup` and `UpdateButtons`, which is why the popup
                    // stays open after an over-balance entry.
                    return;
                }
                else
                {
                    // The payment is added and totals updated first. The invoice type is switched
                    // to customer payment only after the grid has re-read the invoice.
                    _mgr.invoice.AddCustomerStoreCreditPayment(pAmount);
                    _mgr.updateTotals();
                    System.Windows.Forms.Application.DoEvents();
                    invoiceDetailListGrid1.selectionChanged(_mgr.invoice);
                    _mgr.invoice.invoiceType = global::Galtefen.JSMS.Business.Model.Invoice.InvoiceType.CustomerPayment;
                }
            }
            else
            {
                if (m_Language == "es")
                {
                    XtraMessageBox.Show("Por favor, Introduzca Monto del pago válido", "Condiciones no Válido");
                }
                else
                {
                    XtraMessageBox.Show("Please Enter Valid Payment Amount", "Payment Invalid");
                }
            }

            popupControlContainer1.HidePopup();
            UpdateButtons();

        }

        private void txtPaymentAmount_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Passes `this` and null as event arguments. `btnApplyPayment_Click` reads
                // neither.
                btnApplyPayment_Click(this, null);
            }
        }

        private void btnCancelPayment_Click(object sender, EventArgs e)
        {
            popupControlContainer1.HidePopup();
        }

        /// <summary>
        /// Prompt texts default to English and are swapped for Spanish ones when the screen
        /// language is "es".
        /// </summary>
        private void bbLayaway_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string messageText = "Save this invoice as a layaway?";
            string messageTitle = "Layaway";
            string validationFailedTitle = "Unable To Convert To A Layaway";
            if (m_Language == "es")
            {
                messageText = "Guardar esta factura como pago a plazos?";
                messageTitle = "Pago a Plazos";
                validationFailedTitle = "No se puede convertir a un pago a plazos";
            }

            if (XtraMessageBox.Show(messageText, messageTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Binding is paused before validation. A failed validation lists the errors and
                // resumes binding. A successful one converts, saves and closes the form without
                // resuming.
                invoiceDetailListGrid1.PauseBinding = true;
                var failedValidationErrors = _mgr.invoice.ValidateCanConvertToLayaway();
                if (failedValidationErrors.Count > 0)
                {
                    ValidationFailedView.ShowDialog(this, failedValidationErrors, validationFailedTitle);
                    invoiceDetailListGrid1.PauseBinding = false;
                }
                else
                {
                    _mgr.invoice.ConvertToLayaway();
                    _mgr.commitChanges();
                    Close();
                }
            }
        }

        /// <summary>
        /// Gives the collection bound to the form the manager's XPO session, so it reads the same
        /// objects the manager edits.
        /// </summary>
        private void xpcInvoice_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            e.Session = _mgr.xpoSession;
        }


        private void TaxRateButton_Click(object sender, EventArgs e)
        {
            popupTaxRate.ShowPopup(System.Windows.Forms.Cursor.Position);
        }

        private void popupTaxRate_CloseUp(object sender, EventArgs e)
        {
            // Clearing the lookup on close makes the next popup start from the invoice's own tax
            // table, set when it reopens.
            leTaxRate.EditValue = null;
        }

        /// <summary>
        /// Each time the tax popup opens, the check boxes are loaded from the invoice, the lookup
        /// is filled with active tax tables from the invoice session, and the invoice's current tax
        /// table is preselected.
        /// </summary>
        private void popupTaxRate_Popup(object sender, EventArgs e)
        {
            this.ckOverideTaxRate.Checked = this._mgr.invoice.taxTableOverride;
            this.ckInvoiceIsTaxable.Checked = this._mgr.invoice.taxable;
            RepositoryItemLookUpEdit repositoryItemLookUpEdit = this.leTaxRate.Properties;
            XPCollection<TaxTable> xpcollection = new XPCollection<TaxTable>(this._mgr.invoice.Session);
            xpcollection.CriteriaString = "[Active] = True";
            xpcollection.LoadingEnabled = true;
            repositoryItemLookUpEdit.DataSource = xpcollection;
            this.leTaxRate.EditValue = (object)this._mgr.invoice.taxTable;
        }

        /// <summary>
        /// The tax-table lookup can be changed only while the override box is checked.
        /// </summary>
        private void ckOverideTaxRate_CheckedChanged(object sender, EventArgs e)
        {
            if (ckOverideTaxRate.Checked)
            {
                leTaxRate.Enabled = true;
            }            
            else
            {
                leTaxRate.Enabled = false;
            }
        }

        private void ckInvoiceIsTaxable_CheckStateChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes the override and taxable flags to the invoice. With override on, the lookup's
        /// choice becomes the tax table, or null if nothing is selected, and no recalculation runs
        /// here. With override off, the invoice is recalculated instead.
        /// </summary>
        private void ApplyTaxRateChangesButton_Click(object sender, EventArgs e)
        {
            _mgr.invoice.taxTableOverride = ckOverideTaxRate.Checked;
            _mgr.invoice.taxable = ckInvoiceIsTaxable.Checked;
            if (_mgr.invoice.taxTableOverride)
            {
                _mgr.invoice.taxTable = leTaxRate.EditValue as TaxTable;
            }
            else
            {
                RecalculateInvoice();
            }

            popupTaxRate.HidePopup();
        }

        private void CancelTaxRateChangesButton_Click(object sender, EventArgs e)
        {
            popupTaxRate.HidePopup();
        }

        /// <summary>
        /// A null lookup leaves the invoice's current carrier or method unchanged. A selected value
        /// is matched by comparing ids as strings, and an id with no match sets the field to null.
        /// The invoice is then flagged as shipping and recalculated.
        /// </summary>
        private void btnShipCarrierApply_Click(object sender, EventArgs e)
        {
            if (lkShippingCarrier.EditValue != null)
                _mgr.invoice.shippingCarrier = _mgr.invoice.Session.Query<ShippingCarrierType>().Where(c => c.id.ToString() == lkShippingCarrier.EditValue.ToString()).FirstOrDefault();
            if (lkShippingMethod.EditValue != null)
                _mgr.invoice.shippingMethod = _mgr.invoice.Session.Query<ShippingMethodType>().Where(s => s.id.ToString() == lkShippingMethod.EditValue.ToString()).FirstOrDefault();
            _mgr.invoice.isShipping = true;
            RecalculateInvoice();
            popupShipCarrier.HidePopup();
        }

        private void btnShipCarrierCancel_Click(object sender, EventArgs e)
        {
            popupShipCarrier.HidePopup();
        }

        private void btnShippingCarrier_Click(object sender, EventArgs e)
        {
            popupShipCarrier.ShowPopup(System.Windows.Forms.Cursor.Position);
        }

        private void btnShippingAmount_Click(object sender, EventArgs e)
        {
            popupShippingAmount.ShowPopup(System.Windows.Forms.Cursor.Position);
        }

        private void btnCancelShippingAmount_Click(object sender, EventArgs e)
        {
            popupShippingAmount.HidePopup();
        }

        /// <summary>
        /// A parsed amount, including zero or a negative one, is stored and flags the invoice as
        /// shipping before recalculating. The popup closes either way.
        /// </summary>
        private void btnShippingAmountApply_Click(object sender, EventArgs e)
        {
            // Text typed into the box can come back as a string rather than a decimal, so the
            // value is parsed; an empty box applies nothing.
            if (decimal.TryParse(Convert.ToString(txtShippingAmount.EditValue), out decimal amount))
            {
                _mgr.invoice.shippingAmount = amount;
                _mgr.invoice.isShipping = true;
                RecalculateInvoice();

            }
            popupShippingAmount.HidePopup();
        }

        /// <summary>
        /// Shipping can be removed only while the invoice is not fulfilled and its balance is
        /// non-zero. For example, an unfulfilled invoice with a balance of 0.00 still gets the
        /// refusal message. `isShipping` is not changed here.
        /// </summary>
        private void btnCancelShipping_Click(object sender, EventArgs e)
        {
            if (_mgr.invoice.state != Invoice.InvoiceState.Fulfilled && _mgr.invoice.balance != 0.00M)
            {
                _mgr.invoice.shippingCarrier = null;
                _mgr.invoice.shippingMethod = null;
                _mgr.invoice.shippingAmount = 0.00M;
                RecalculateInvoice();
                popupShipCarrier.HidePopup();

            }
            else
            {
                XtraMessageBox.Show("Cannot Cancel Shipping, Invoice has already been fulfilled and payments have been posted.");
                popupShipCarrier.HidePopup();
            }
        }

        /// <summary>
        /// The cancel goes ahead only after a yes, an OK from the reason dialog and a non-empty
        /// reason. Backing out at any step leaves the invoice open and the form showing.
        /// </summary>
        private void btnCancel_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string messageText = "Are you sure you wish to CANCEL this Invoice?";
            string messageTitle = "Cancel Invoice";
            if (m_Language == "es")
            {
                messageText = "¿Seguro que quieres CANCELLAR esta factura?";
                messageTitle = "Cancelar Factura?";
            }

            if (XtraMessageBox.Show(messageText, messageTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                using (var dlg = new ParkInvoiceReasonForm((int)ParkReasonType.Cancel))
                {
                    dlg.Text = RetailInvoiceScreenResources.InvoiceView_bbVoid_ItemClick_Voiding_Invoice;
                    if (dlg.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(dlg.ParkInvoiceComment))
                    {
                        // The reason comment is passed to the cancel. The receipt, if chosen,
                        // prints with an empty string as its second argument before the form
                        // closes.
                        _mgr.cancelInvoice(dlg.ParkInvoiceComment);
                        if (DevExpress.XtraEditors.XtraMessageBox.Show("Print Receipt?", "Print Receipt?", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            var repm = new ReportManager(_was);
                            repm.PrintStoreReceipt(_mgr.invoice, string.Empty);
                        }
                        Close();
                    }
                }
            }
        }

        /// <summary>
        /// Ready-for-pickup requires `ValidateForPosting(false)` to return no errors. Otherwise the
        /// errors are listed and nothing changes. The state change and save run with grid binding
        /// paused, and the buttons and detail info refresh before binding resumes.
        /// </summary>
        private void bbiReadyToPickup_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var failedValidationErrors = _mgr.invoice.ValidateForPosting(false);
            if (failedValidationErrors.Count > 0)
            {
                ValidationFailedView.ShowDialog(this, failedValidationErrors, "Error");
            }
            else
            {
                if (XtraMessageBox.Show("Set as ready for pickup?", "Ready For Pickup",
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    invoiceDetailListGrid1.PauseBinding = true;
                    _mgr.invoice.SetReadyToPickup();
                    _mgr.commitChanges();
                    UpdateButtons();
                    UpdateInvoiceDetailInfo();
                    invoiceDetailListGrid1.PauseBinding = false;
                }
            }
        }

        /// <summary>
        /// Returns silently when the invoice cannot be converted, so the user sees no prompt. After
        /// a yes the conversion records the current user, is saved, and the screen refreshes while
        /// binding is paused.
        /// </summary>
        private void bbiConvertToPreselect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_mgr.invoice.CanConvertToPreselect())
                return;

            if (XtraMessageBox.Show("Convert to a preselect? This can not be undone", "Convert to Preselect", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                invoiceDetailListGrid1.PauseBinding = true;
                _mgr.invoice.ConvertToPreselect(_was.user);
                _mgr.commitChanges();
                UpdateButtons();
                UpdateInvoiceDetailInfo();
                invoiceDetailListGrid1.PauseBinding = false;
            }
        }

        /// <summary>
        /// Same guard-then-confirm pattern as the preselect conversion. Rollback returns silently
        /// if not allowed, then changes state, saves and refreshes with grid binding paused.
        /// </summary>
        private void bbiRollBack_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (!_mgr.invoice.CanRollbackToInProgress())
                return;

            if (XtraMessageBox.Show("Rollback to InProgress? This can not be undone", "Rollback To InProgress", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                invoiceDetailListGrid1.PauseBinding = true;
                _mgr.invoice.RollbackToInProgress();
                _mgr.commitChanges();
                UpdateButtons();
                UpdateInvoiceDetailInfo();
                invoiceDetailListGrid1.PauseBinding = false;
            }
        }

        private void bbiClass_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The class dialog works in the manager's session on the same invoice. Only the
            // buttons are refreshed after it closes, and nothing is saved here.
            if (this._mgr.invoice.CanChangeClass())
            {
                new InvoiceClassSelection(this._mgr.xpoSession, this._mgr.invoice).ShowDialog((IWin32Window)this);
                this.UpdateButtons();
            }
        }
    }
}
