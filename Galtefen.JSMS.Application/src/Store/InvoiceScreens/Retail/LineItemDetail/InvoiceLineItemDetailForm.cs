using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Store;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    /// <summary>
    /// The dialog around InvoiceLineItemDetailView: it hands the view the line's manager and closes
    /// when the view asks to (Update saves through the manager, Cancel rolls it back).
    /// </summary>
    public partial class InvoiceLineItemDetailForm : BaseForm
    {
        public InvoiceLineItemDetailForm(InvoiceDetailManager idm)
        {
            InitializeComponent();
            Text = idm.invoiceDetail.description;
            detailView.was = idm.appSession;
            detailView.manager = idm;
            detailView.obj2form();
            detailView.updateVisiblilty();
            detailView.reqSave += (s, e) => { DialogResult = DialogResult.OK; };
            detailView.reqCancel += (s, e) => { DialogResult = DialogResult.Cancel; };
        }

        public static DialogResult showInvoiceDetails(IWin32Window owner, InvoiceDetailManager idm)
        {
            using (var form = new InvoiceLineItemDetailForm(idm))
            {
                return form.ShowDialog(owner);
            }
        }
    }
}
