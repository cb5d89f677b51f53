/*
 * Lists the active UsoCFDI rows, sorted by code, in a read-only grid and focuses the row matching
 * the invoice's current code. OK or a double-click writes the focused row's code onto the invoice
 * and closes with OK; the session is not committed here.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// Picks the invoice's CFDI use (Mexican electronic invoice) among the active UsoCFDI codes;
    /// OK stores the chosen code in Invoice.UsoCFDI.
    /// </summary>
    public partial class InvoiceUsoCFDISelection : BaseForm
    {
        private readonly Invoice _invoice;

        public InvoiceUsoCFDISelection(Session session, Invoice invoice)
        {
            _invoice = invoice;
            InitializeComponent();
            var usos = session.Query<UsoCFDI>().Where(u => u.State).OrderBy(u => u.Code).ToList();
            gcUsos.DataSource = usos;
            // A code that is inactive or absent leaves the grid's default focus.
            var current = usos.FirstOrDefault(u => u.Code == invoice.UsoCFDI);
            if (current != null)
            {
                gvUsos.FocusedRowHandle = usos.IndexOf(current);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no focused row (empty list), OK keeps the dialog open.
            if (gvUsos.GetFocusedRow() is UsoCFDI selected)
            {
                _invoice.UsoCFDI = selected.Code;
                DialogResult = DialogResult.OK;
            }
        }
    }
}
