using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    partial class CustomLineItemDetailForm
    {
        private LabelControl lblDescription;
        private TextEdit txtDescription;
        private LabelControl lblQty;
        private SpinEdit seQty;
        private LabelControl lblPrice;
        private SpinEdit sePrice;
        private CheckEdit ckTaxable;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            lblDescription = new LabelControl();
            txtDescription = new TextEdit();
            lblQty = new LabelControl();
            seQty = new SpinEdit();
            lblPrice = new LabelControl();
            sePrice = new SpinEdit();
            ckTaxable = new CheckEdit();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            lblDescription.Name = "lblDescription";
            lblDescription.Text = "Description";
            lblDescription.Location = new Point(12, 15);
            txtDescription.Name = "txtDescription";
            txtDescription.Location = new Point(100, 12);
            txtDescription.Size = new Size(288, 20);
            lblQty.Name = "lblQty";
            lblQty.Text = "Qty";
            lblQty.Location = new Point(12, 45);
            seQty.Name = "seQty";
            seQty.Location = new Point(100, 42);
            seQty.Size = new Size(100, 20);
            seQty.Properties.IsFloatValue = false;
            seQty.Properties.MinValue = -10000;
            seQty.Properties.MaxValue = 10000;
            lblPrice.Name = "lblPrice";
            lblPrice.Text = "Price";
            lblPrice.Location = new Point(12, 75);
            sePrice.Name = "sePrice";
            sePrice.Location = new Point(100, 72);
            sePrice.Size = new Size(100, 20);
            sePrice.Properties.MinValue = -1000000;
            sePrice.Properties.MaxValue = 1000000;
            ckTaxable.Name = "ckTaxable";
            ckTaxable.Text = "Taxable";
            ckTaxable.Location = new Point(100, 102);
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.Location = new Point(232, 136);
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 136);
            ClientSize = new Size(400, 172);
            Controls.AddRange(new Control[] { lblDescription, txtDescription, lblQty, seQty, lblPrice, sePrice, ckTaxable, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Custom Item";
            Name = "CustomLineItemDetailForm";
            ResumeLayout(false);
        }
    }
}
