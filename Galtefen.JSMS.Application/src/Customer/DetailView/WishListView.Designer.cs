namespace Galtefen.JSMS.Application.Customer.DetailView
{
    partial class WishListView
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblProduct;
        private DevExpress.XtraEditors.LookUpEdit lkProduct;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.SpinEdit spnQty;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblForWhom;
        private DevExpress.XtraEditors.TextEdit txtForWhom;
        private DevExpress.XtraEditors.LabelControl lblNotes;
        private DevExpress.XtraEditors.MemoEdit memoNotes;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.lkProduct = new DevExpress.XtraEditors.LookUpEdit();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.spnQty = new DevExpress.XtraEditors.SpinEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblForWhom = new DevExpress.XtraEditors.LabelControl();
            this.txtForWhom = new DevExpress.XtraEditors.TextEdit();
            this.lblNotes = new DevExpress.XtraEditors.LabelControl();
            this.memoNotes = new DevExpress.XtraEditors.MemoEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblProduct.Location = new System.Drawing.Point(12, 15);
            this.lblProduct.Text = "Product";
            this.lkProduct.Location = new System.Drawing.Point(100, 12);
            this.lkProduct.Name = "lkProduct";
            this.lkProduct.Size = new System.Drawing.Size(260, 20);
            this.lkProduct.Properties.DisplayMember = "styleNumber";
            this.lblQty.Location = new System.Drawing.Point(12, 41);
            this.lblQty.Text = "Qty";
            this.spnQty.Location = new System.Drawing.Point(100, 38);
            this.spnQty.Name = "spnQty";
            this.spnQty.Size = new System.Drawing.Size(80, 20);
            this.lblDescription.Location = new System.Drawing.Point(12, 67);
            this.lblDescription.Text = "Description";
            this.txtDescription.Location = new System.Drawing.Point(100, 64);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(260, 20);
            this.lblForWhom.Location = new System.Drawing.Point(12, 93);
            this.lblForWhom.Text = "For Whom";
            this.txtForWhom.Location = new System.Drawing.Point(100, 90);
            this.txtForWhom.Name = "txtForWhom";
            this.txtForWhom.Size = new System.Drawing.Size(260, 20);
            this.lblNotes.Location = new System.Drawing.Point(12, 119);
            this.lblNotes.Text = "Notes";
            this.memoNotes.Location = new System.Drawing.Point(100, 116);
            this.memoNotes.Name = "memoNotes";
            this.memoNotes.Size = new System.Drawing.Size(260, 70);
            this.btnOk.Location = new System.Drawing.Point(204, 196);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(285, 196);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 231);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblProduct, this.lkProduct, this.lblQty, this.spnQty, this.lblDescription, this.txtDescription, this.lblForWhom, this.txtForWhom,
            this.lblNotes, this.memoNotes, this.btnOk, this.btnCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WishListView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wish List Item";
            this.ResumeLayout(false);
        }
    }
}
