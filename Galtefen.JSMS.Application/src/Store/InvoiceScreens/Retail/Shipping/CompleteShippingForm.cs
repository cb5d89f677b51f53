/*
 * Dialog that collects a tracking number and a shipping carrier and exposes them through
 * TrackingNumber and CarrierId once it closes with OK. Carriers load into the lookup from an XPO
 * session opened on the app session's data layer. The finish button runs validation, which sets
 * _canSave, before copying the values out.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Shipping
{
    public partial class CompleteShippingForm : BaseForm
    {
        private AppSession _was;
        private bool _canSave;

        public string TrackingNumber { get; set; }
        public int CarrierId { get; set; }
        
        
        public CompleteShippingForm(AppSession was, Invoice invoice)
        {
            _was = was;
            InitializeComponent();
            
            // The designer leaves loading disabled, so it is switched on only after the collection
            // has this session, which is disposed when the form closes.
            var session = new DevExpress.Xpo.Session(was.dataLayer);
            xpShippingCarrier.Session = session;
            FormClosed += (s, e) => session.Dispose();
            xpShippingCarrier.LoadingEnabled = true;
            xpShippingCarrier.Load();
        }

        private void LockShippingInfo()
        {
            
        }

        private void btnFinish_Click(object sender, EventArgs e)
        {
            // ValidateChildren fires txtTrackingNumber_Validating, the only code that sets
            // _canSave; it starts false.
            ValidateChildren();
            if (_canSave)
            {
                TrackingNumber = txtTrackingNumber.Text;
                // EditValue holds the carrier's id, the lookup's ValueMember.
                CarrierId = Convert.ToInt32(leShippingCarrier.EditValue);
                DialogResult = DialogResult.OK;
                Close();
                
            }
            else XtraMessageBox.Show("There are validation errors on the Form, please correct to continue.", "Errors on Form", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void txtTrackingNumber_Validating(object sender, CancelEventArgs e)
        {
            // Each check sets e.Cancel and _canSave; cancelling keeps focus
            // in the box.
            if (txtTrackingNumber.Text.Length == 0)
            {
                _canSave = !(e.Cancel = true);
                return;
            }
            else _canSave = !(e.Cancel = false);

            // With no carrier chosen, saving is blocked, but e.Cancel stays false from above, so
            // focus may leave the box.
            if (leShippingCarrier.EditValue == null)
            {
                _canSave = false;
                return;
            }

            if (!int.TryParse(leShippingCarrier.EditValue.ToString(), out var val))
            {
                _canSave = !(e.Cancel = true);
                return;
            }
            _canSave = !(e.Cancel = false);
        }
    }
}
