namespace Galtefen.JSMS.Application.Product
{
    partial class ProductStyleNumberHistoryDialog
    {
        private DevExpress.XtraEditors.LabelControl lblCurrent;
        private DevExpress.XtraEditors.LabelControl lblNew;
        private DevExpress.XtraEditors.TextEdit txtCurrentStyleNumber;
        private DevExpress.XtraEditors.TextEdit txtNewStyleNumber;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        private void InitializeComponent()
        {
            this.lblCurrent = new DevExpress.XtraEditors.LabelControl();
            this.lblNew = new DevExpress.XtraEditors.LabelControl();
            this.txtCurrentStyleNumber = new DevExpress.XtraEditors.TextEdit();
            this.txtNewStyleNumber = new DevExpress.XtraEditors.TextEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblCurrent.Location = new System.Drawing.Point(12, 15);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Text = "Current Style Number";
            this.txtCurrentStyleNumber.Location = new System.Drawing.Point(150, 12);
            this.txtCurrentStyleNumber.Name = "txtCurrentStyleNumber";
            this.txtCurrentStyleNumber.Properties.ReadOnly = true;
            this.txtCurrentStyleNumber.Size = new System.Drawing.Size(200, 20);
            this.lblNew.Location = new System.Drawing.Point(12, 45);
            this.lblNew.Name = "lblNew";
            this.lblNew.Text = "New Style Number";
            this.txtNewStyleNumber.Location = new System.Drawing.Point(150, 42);
            this.txtNewStyleNumber.Name = "txtNewStyleNumber";
            this.txtNewStyleNumber.Size = new System.Drawing.Size(200, 20);
            this.btnOk.Location = new System.Drawing.Point(194, 78);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 24);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(275, 78);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 24);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 114);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.txtCurrentStyleNumber);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.txtNewStyleNumber);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductStyleNumberHistoryDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Change Style Number";
            this.ResumeLayout(false);
        }
    }
}
