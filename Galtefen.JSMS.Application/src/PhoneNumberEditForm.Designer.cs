namespace Galtefen.JSMS.Application
{
    partial class PhoneNumberEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblPhoneType;
        private DevExpress.XtraEditors.LookUpEdit lkPhoneType;
        private DevExpress.XtraEditors.LabelControl lblNumber;
        private DevExpress.XtraEditors.TextEdit txtNumber;
        private DevExpress.XtraEditors.LabelControl lblExt;
        private DevExpress.XtraEditors.TextEdit txtExt;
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
            this.lblPhoneType = new DevExpress.XtraEditors.LabelControl();
            this.lkPhoneType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblExt = new DevExpress.XtraEditors.LabelControl();
            this.txtExt = new DevExpress.XtraEditors.TextEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblPhoneType.Location = new System.Drawing.Point(12, 15);
            this.lblPhoneType.Text = "Type";
            this.lkPhoneType.Location = new System.Drawing.Point(80, 12);
            this.lkPhoneType.Name = "lkPhoneType";
            this.lkPhoneType.Size = new System.Drawing.Size(200, 20);
            this.lkPhoneType.Properties.DisplayMember = "description";
            this.lblNumber.Location = new System.Drawing.Point(12, 41);
            this.lblNumber.Text = "Number";
            this.txtNumber.Location = new System.Drawing.Point(80, 38);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.Size = new System.Drawing.Size(200, 20);
            this.lblExt.Location = new System.Drawing.Point(12, 67);
            this.lblExt.Text = "Ext.";
            this.txtExt.Location = new System.Drawing.Point(80, 64);
            this.txtExt.Name = "txtExt";
            this.txtExt.Size = new System.Drawing.Size(80, 20);
            this.btnOk.Location = new System.Drawing.Point(124, 98);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(205, 98);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(294, 133);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblPhoneType, this.lkPhoneType, this.lblNumber, this.txtNumber, this.lblExt, this.txtExt, this.btnOk, this.btnCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PhoneNumberEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Phone Number";
            this.ResumeLayout(false);
        }
    }
}
