/*
 * Lets the user pick one product location and assign it to every given invoice detail at once. The
 * locations come from the invoice's own session. Apply writes the chosen location into each detail
 * and closes the form with OK. Cancel closes it without any change.
 */
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using System;
using System.Windows.Forms;
using System.Collections.Generic;


namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Wholesale
{
    public partial class BatchChangeLocationForm : BaseForm
    {
        private Invoice _invoice;
        IEnumerable<InvoiceDetail> _details;
        /// <summary>
        /// The fields are stored before InitializeComponent, so _invoice is already set whenever
        /// the collection asks for a session.
        /// </summary>
        public BatchChangeLocationForm(Invoice invoice,IEnumerable<InvoiceDetail> details)
        {
            _invoice = invoice;
            _details = details;
            InitializeComponent();
        }

        private void xpcLocations_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {

        }

        private void xpcLocations_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            // Locations are loaded in the invoice's session, so the chosen location shares a
            // session with the details it is assigned to.
            e.Session = _invoice.Session;
        }

        private void btnShipCarrierCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnShipCarrierApply_Click(object sender, EventArgs e)
        {
            var loc = leTaxRate.EditValue as ProductLocation;
            if (loc == null)
            {
                XtraMessageBox.Show("Select a location");
                return;
            }

            // The loop changes the detail objects in memory only. Nothing here commits the
            // session.
            foreach (var d in _details)
            {
                d.location = loc;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void leTaxRate_EditValueChanged(object sender, EventArgs e)
        {
            // Because the lookup's ValueMember is "This", EditValue holds the ProductLocation
            // itself. Apply is enabled only when one is selected.
            if (leTaxRate.EditValue is ProductLocation)
            {
                btnShipCarrierApply.Enabled = true;
            }
            else {
                btnShipCarrierApply.Enabled = false;
            }
        }
    }
}
