using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    partial class InvoiceLineItemDetailEditForm
    {
        private LabelControl lblDescription;
        private LabelControl lblQty;
        private SpinEdit seQty;
        private LabelControl lblListPrice;
        private SpinEdit seListPrice;
        private LabelControl lblDiscountType;
        private ImageComboBoxEdit cbDiscountType;
        private LabelControl lblPercent;
        private SpinEdit sePercent;
        private LabelControl lblAmount;
        private SpinEdit seAmount;
        private LabelControl lblComments;
        private MemoEdit memoComments;
        private LabelControl lblTotal;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            lblDescription = new LabelControl();
            lblQty = new LabelControl();
            seQty = new SpinEdit();
            lblListPrice = new LabelControl();
            seListPrice = new SpinEdit();
            lblDiscountType = new LabelControl();
            cbDiscountType = new ImageComboBoxEdit();
            lblPercent = new LabelControl();
            sePercent = new SpinEdit();
            lblAmount = new LabelControl();
            seAmount = new SpinEdit();
            lblComments = new LabelControl();
            memoComments = new MemoEdit();
            lblTotal = new LabelControl();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            lblDescription.Name = "lblDescription";
            lblDescription.Location = new Point(12, 12);
            Row(lblQty, "Qty", seQty, 40);
            seQty.Properties.IsFloatValue = false;
            seQty.Properties.MinValue = -10000;
            seQty.Properties.MaxValue = 10000;
            Row(lblListPrice, "List Price", seListPrice, 70);
            seListPrice.Properties.MaxValue = 1000000;
            Row(lblDiscountType, "Discount", cbDiscountType, 100);
            Row(lblPercent, "Percent", sePercent, 130);
            sePercent.Properties.MaxValue = 100;
            Row(lblAmount, "Amount", seAmount, 160);
            seAmount.Properties.MaxValue = 1000000;
            Row(lblComments, "Comments", memoComments, 190);
            memoComments.Size = new Size(268, 60);
            lblTotal.Name = "lblTotal";
            lblTotal.Location = new Point(120, 260);
            seQty.EditValueChanged += editor_EditValueChanged;
            seListPrice.EditValueChanged += editor_EditValueChanged;
            cbDiscountType.EditValueChanged += editor_EditValueChanged;
            sePercent.EditValueChanged += editor_EditValueChanged;
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.Location = new Point(232, 290);
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 290);
            ClientSize = new Size(400, 326);
            Controls.AddRange(new Control[] { lblDescription, lblTotal, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "InvoiceLineItemDetailEditForm";
            ResumeLayout(false);
        }

        private void Row(LabelControl label, string caption, BaseEdit editor, int top)
        {
            label.Name = "lbl" + caption.Replace(" ", "");
            label.Text = caption;
            label.Location = new Point(12, top + 3);
            editor.Location = new Point(120, top);
            editor.Size = new Size(150, 20);
            Controls.Add(label);
            Controls.Add(editor);
        }
    }
}
