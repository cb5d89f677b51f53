using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Compliance;

partial class ComplianceItemsForm
{
    private XtraScrollableControl scrollItems;
    private LabelControl lblNone;
    private SimpleButton btnClose;

    private void InitializeComponent()
    {
        scrollItems = new XtraScrollableControl();
        lblNone = new LabelControl();
        btnClose = new SimpleButton();
        SuspendLayout();
        scrollItems.Name = "scrollItems";
        scrollItems.Location = new Point(12, 12);
        scrollItems.Size = new Size(676, 400);
        scrollItems.AutoScroll = true;
        scrollItems.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        lblNone.Name = "lblNone";
        lblNone.Text = "This invoice has no compliance items.";
        lblNone.Location = new Point(20, 20);
        btnClose.Name = "btnClose";
        btnClose.Text = "Close";
        btnClose.DialogResult = DialogResult.Cancel;
        btnClose.Location = new Point(613, 424);
        btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        ClientSize = new Size(700, 460);
        Controls.AddRange(new Control[] { lblNone, scrollItems, btnClose });
        lblNone.BringToFront();
        CancelButton = btnClose;
        MinimizeBox = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = "Compliance Items";
        Name = "ComplianceItemsForm";
        ResumeLayout(false);
    }
}
