using System.Drawing;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    partial class InvoiceLineItemDetailForm
    {
        private InvoiceLineItemDetailView detailView;

        private void InitializeComponent()
        {
            detailView = new InvoiceLineItemDetailView();
            SuspendLayout();
            detailView.Name = "detailView";
            detailView.Dock = DockStyle.Fill;
            ClientSize = new Size(detailView.Width, detailView.Height);
            Controls.Add(detailView);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "InvoiceLineItemDetailForm";
            ResumeLayout(false);
        }
    }
}
