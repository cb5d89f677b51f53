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
    /// Picks the invoice's class among the classes defined for its invoice type (in their sort
    /// order); OK sets Invoice.Class and recalculates the invoice, as a class can carry its own tax
    /// table.
    /// </summary>
    public partial class InvoiceClassSelection : BaseForm
    {
        private readonly Invoice _invoice;

        public InvoiceClassSelection(Session session, Invoice invoice)
        {
            _invoice = invoice;
            InitializeComponent();
            var classes = session.Query<InvoiceClass>().Where(c => c.InvoiceType == invoice.invoiceType).OrderBy(c => c.SortOrder).ToList();
            gcClasses.DataSource = classes;
            if (invoice.Class != null && classes.Contains(invoice.Class))
            {
                gvClasses.FocusedRowHandle = classes.IndexOf(invoice.Class);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (gvClasses.GetFocusedRow() is InvoiceClass selected)
            {
                _invoice.Class = selected;
                _invoice.CalculateTotals();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
