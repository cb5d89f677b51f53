/*
 * Runs the cash payment or refund step for the shared request inherited from the base view. OnLoad
 * fills the amount to apply, switches the labels for refunds, loads the controllable cash drawers
 * into the drawer button and hides the signature box when terminals are off. Each edit of the cash
 * field goes through UpdateFields, which recomputes the change due and turns Accept on or off.
 * Accept writes the tendered amount, the change and the signature flag into Request through
 * Form2Obj, checks the payment amount, and only then calls pw.PaymentReady; Cancel calls pw.Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments {
    public partial class CashPaymentView : BasePaymentView {
        /// <summary>
        /// Controllable drawers from OnLoad; null until the view loads.
        /// </summary>
        private IEnumerable<CashDrawer> _cashDrawers;

        /// <summary>
        /// Set only by the injected constructor; the parameterless one leaves it null.
        /// </summary>
        private readonly ISettingsCoordinator _settings;

        public CashPaymentView() {
            InitializeComponent();
        }

        [UsedImplicitly]
        public CashPaymentView(ISettingsCoordinator settings) {
            _settings = settings;
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // Setting this value raises txtAmountToApply_EditValueChanged, so UpdateFields runs
            // here; it returns at once while no cash amount has been entered.
            txtAmountToApply.EditValue = Request.Amount;
            if (pw.Request.RequestType == RequestTypeEnum.Refund) {
                lblAmountDescription.Text = "Refund Amount";
                lblAmountDescription.Appearance.ForeColor = Color.DarkRed;
                txtChangeDue.Visible = false;
                lblChangeDue.Visible = false;
                lblAmountReceived.Text = "Amount of Cash Refunded";
                // For refunds the cash field is fixed to the request amount, and this assignment
                // also runs UpdateFields, so the change due becomes 0 if the validator accepts it.
                txtCashReceived.EditValue = Request.Amount;
                txtCashReceived.Properties.ReadOnly = true;
            } else {
                lblAmountDescription.Text = "Payment Amount";
                lblAmountDescription.Appearance.ForeColor = Color.Black;
                txtChangeDue.Visible = true;
                lblChangeDue.Visible = true;
                lblAmountReceived.Text = "Please Enter Amount of Cash Received:";
            }

            // ToList runs the query once, so the later Any, First and Count calls on the drawers
            // don't query the unit of work again.
            _cashDrawers = pw.Uow.Query<CashDrawer>().Where(d => d.IsControllable).ToList();
            ConfigureDrawerButton(_cashDrawers, dropDownButton1);

            if (!Validator.AreTerminalsEnabled()) {
                ckTakeSignature.Visible = false;
                ckTakeSignature.Checked = false;
            }
        }

        /// <summary>
        /// The first drawer is preselected through Tag, which the click handler reads. With two or
        /// more drawers, a popup whose items change Tag and the caption replaces the designer menu.
        /// With none, the button is hidden. Emptiness is tested on the field, not the parameter.
        /// </summary>
        private void ConfigureDrawerButton(IEnumerable<CashDrawer> drawers, DropDownButton button) {
            if (_cashDrawers.Any()) {
                button.Visible = true;
                button.Text = "Open: " + drawers.First().Name;
                button.Tag = drawers.First();

                if (drawers.Count() > 1) {
                    button.DropDownArrowStyle = DropDownArrowStyle.Show;
                    var popup = new DXPopupMenu();
                    foreach (var drawer in drawers) {
                        // Each lambda captures its own copy, so each menu item selects its own
                        // drawer.
                        var tmpDrawer = drawer;
                        var item = new DXMenuItem(drawer.Name,
                            (object sender, EventArgs args) => {
                                button.Tag = tmpDrawer;
                                button.Text = "Open: " + tmpDrawer.Name;
                            }
                        );
                        popup.Items.Add(item);
                    }

                    button.DropDownControl = popup;
                } else {
                    button.DropDownArrowStyle = DropDownArrowStyle.Hide;
                }
            } else {
                button.Visible = false;
            }
        }

        private void sbAccept_Click(object sender, EventArgs e) {
            // Parse errors are reported before the amount check, and only the first error of each
            // stage is shown.
            ValidationErrors res = Form2Obj();
            if (res.Count > 0) {
                XtraMessageBox.Show(res[0].message, "Please Update Payment");
                return;
            }

            //now validate the amount
            res = Validator.ValidatePaymentAmount(Request.Amount);
            if (res.Count > 0) {
                XtraMessageBox.Show(res[0].message, "Please Update Payment");
                return;
            }

            pw.PaymentReady();
        }

        private ValidationErrors Form2Obj() {
            var errors = new ValidationErrors();

            // A null value gets the same error as text that won't parse.
            if (txtCashReceived.EditValue != null) {
                decimal cashAmount;
                if (!decimal.TryParse(txtCashReceived.EditValue.ToString(), out cashAmount)) {
                    errors.Add("PW01", "Invalid Amount Entered", "cashAmount");
                    txtCashReceived.ErrorText = "Invalid Amount";
                }
                else {
                    txtCashReceived.ErrorText = "";
                    // Request changes only on a successful parse. Example: cash 50.00 against an
                    // amount of 42.50 stores change of 7.50; cash below the amount gives negative
                    // change here, which is then passed to ValidatePaymentAmount.
                    Request.cpAmountTendered = cashAmount;
                    Request.cpChangeDue = cashAmount - Request.Amount;
                    Request.CaptureSignature = ckTakeSignature.Checked;
                }
            }
            else {
                errors.Add("PW01", "Invalid Amount Entered", "cashAmount");
                txtCashReceived.ErrorText = "Invalid Amount";
            }

            return errors;
        }

        private void txtCashReceived_EditValueChanged(object sender, EventArgs e) {
            UpdateFields();
        }

        private void txtAmountToApply_EditValueChanged(object sender, EventArgs e) {
            UpdateFields();
        }

        private void txtChangeDue_EditValueChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// Recomputes the change due from the cash field. If the value doesn't parse or
        /// ValidateCashReceived returns an error, Accept is disabled and the old change due stays
        /// shown. A null value returns before Accept is touched.
        /// </summary>
        private void UpdateFields() {
            txtCashReceived.ErrorText = "";
            txtCashReceived.ErrorIconAlignment = ErrorIconAlignment.MiddleRight;
            var isInErrorState = false;
            decimal _diff = 0;
            //Update the change amount
            if (txtCashReceived.EditValue == null) return;

            decimal cashAmount;
            if (!decimal.TryParse(txtCashReceived.EditValue.ToString(), out cashAmount)) {
                txtCashReceived.ErrorText = "Invalid Amount";
                isInErrorState = true;
            }
            else {
                var error = Validator.ValidateCashReceived(cashAmount);

                if (error != null) {
                    isInErrorState = true;
                    txtCashReceived.ErrorText = error.message;
                }
                else {
                    // Example: cash 100 against 87.25 gives change of 12.75.
                    _diff = cashAmount - Request.Amount;
                }
            }

            if (!isInErrorState) {
                txtChangeDue.EditValue = _diff;
                sbAccept.Enabled = true;
            }
            else {
                sbAccept.Enabled = false;
            }
        }

        private void sbCancel_Click(object sender, EventArgs e) {
            pw.Close();
        }

        private void dropDownButton1_Click(object sender, EventArgs e) {
            // Tag holds the drawer picked through ConfigureDrawerButton. A failure to open shows
            // its message, and the finally block always restores the cursor.
            var drawer = dropDownButton1.Tag as CashDrawer;
            if (drawer != null) {
                try {
                    Cursor = Cursors.WaitCursor;
                    drawer.OpenDrawer();
                }
                catch (Exception ex) {
                    XtraMessageBox.Show(ex.Message);
                }
                finally {
                    Cursor = Cursors.Default;
                }
            }
        }
    }
}
