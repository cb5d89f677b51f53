namespace Galtefen.JSMS.Application.Framework.AppSecurity
{
    partial class frmUserDetail
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblUserName;
        private DevExpress.XtraEditors.TextEdit txtUserName;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.LabelControl lblEMail;
        private DevExpress.XtraEditors.TextEdit txtEMail;
        private DevExpress.XtraEditors.LabelControl lblUserCode;
        private DevExpress.XtraEditors.TextEdit txtUserCode;
        private DevExpress.XtraEditors.LabelControl lblPassword;
        private DevExpress.XtraEditors.TextEdit txtPassword;
        private DevExpress.XtraEditors.LabelControl lblConfirm;
        private DevExpress.XtraEditors.TextEdit txtConfirm;
        private DevExpress.XtraEditors.CheckEdit chkInActive;
        private DevExpress.XtraEditors.LabelControl lblGroups;
        private System.Windows.Forms.CheckedListBox clbGroups;
        private DevExpress.XtraEditors.SimpleButton sbOk;
        private DevExpress.XtraEditors.SimpleButton sbCancel;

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
            this.lblUserName = new DevExpress.XtraEditors.LabelControl();
            this.txtUserName = new DevExpress.XtraEditors.TextEdit();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.txtName = new DevExpress.XtraEditors.TextEdit();
            this.lblEMail = new DevExpress.XtraEditors.LabelControl();
            this.txtEMail = new DevExpress.XtraEditors.TextEdit();
            this.lblUserCode = new DevExpress.XtraEditors.LabelControl();
            this.txtUserCode = new DevExpress.XtraEditors.TextEdit();
            this.lblPassword = new DevExpress.XtraEditors.LabelControl();
            this.txtPassword = new DevExpress.XtraEditors.TextEdit();
            this.lblConfirm = new DevExpress.XtraEditors.LabelControl();
            this.txtConfirm = new DevExpress.XtraEditors.TextEdit();
            this.chkInActive = new DevExpress.XtraEditors.CheckEdit();
            this.lblGroups = new DevExpress.XtraEditors.LabelControl();
            this.clbGroups = new System.Windows.Forms.CheckedListBox();
            this.sbOk = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblUserName.Location = new System.Drawing.Point(12, 15);
            this.lblUserName.Text = "Login";
            this.txtUserName.Location = new System.Drawing.Point(110, 12);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(220, 20);
            this.lblName.Location = new System.Drawing.Point(12, 41);
            this.lblName.Text = "Name";
            this.txtName.Location = new System.Drawing.Point(110, 38);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(220, 20);
            this.lblEMail.Location = new System.Drawing.Point(12, 67);
            this.lblEMail.Text = "E-mail";
            this.txtEMail.Location = new System.Drawing.Point(110, 64);
            this.txtEMail.Name = "txtEMail";
            this.txtEMail.Size = new System.Drawing.Size(220, 20);
            this.lblUserCode.Location = new System.Drawing.Point(12, 93);
            this.lblUserCode.Text = "User Code";
            this.txtUserCode.Location = new System.Drawing.Point(110, 90);
            this.txtUserCode.Name = "txtUserCode";
            this.txtUserCode.Size = new System.Drawing.Size(220, 20);
            this.lblPassword.Location = new System.Drawing.Point(12, 119);
            this.lblPassword.Text = "Password";
            this.txtPassword.Location = new System.Drawing.Point(110, 116);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(220, 20);
            this.txtPassword.Properties.PasswordChar = '*';
            this.lblConfirm.Location = new System.Drawing.Point(12, 145);
            this.lblConfirm.Text = "Confirm";
            this.txtConfirm.Location = new System.Drawing.Point(110, 142);
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.Size = new System.Drawing.Size(220, 20);
            this.txtConfirm.Properties.PasswordChar = '*';
            this.chkInActive.Location = new System.Drawing.Point(110, 168);
            this.chkInActive.Name = "chkInActive";
            this.chkInActive.Size = new System.Drawing.Size(220, 20);
            this.chkInActive.Properties.Caption = "Inactive";
            this.lblGroups.Location = new System.Drawing.Point(12, 196);
            this.lblGroups.Text = "Groups";
            this.clbGroups.CheckOnClick = true;
            this.clbGroups.Location = new System.Drawing.Point(110, 194);
            this.clbGroups.Name = "clbGroups";
            this.clbGroups.Size = new System.Drawing.Size(220, 120);
            this.sbOk.Location = new System.Drawing.Point(174, 326);
            this.sbOk.Name = "sbOk";
            this.sbOk.Size = new System.Drawing.Size(75, 23);
            this.sbOk.Text = "OK";
            this.sbOk.Click += new System.EventHandler(this.sbOk_Click);
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.sbCancel.Location = new System.Drawing.Point(255, 326);
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Size = new System.Drawing.Size(75, 23);
            this.sbCancel.Text = "Cancel";
            this.AcceptButton = this.sbOk;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(344, 361);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblUserName, this.txtUserName, this.lblName, this.txtName, this.lblEMail, this.txtEMail,
            this.lblUserCode, this.txtUserCode, this.lblPassword, this.txtPassword, this.lblConfirm, this.txtConfirm,
            this.chkInActive, this.lblGroups, this.clbGroups, this.sbOk, this.sbCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmUserDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "User";
            this.ResumeLayout(false);
        }
    }
}
