namespace Galtefen.JSMS.Application
{
    partial class AddressDetailEditForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblAddress1;
        private DevExpress.XtraEditors.TextEdit txtAddress1;
        private DevExpress.XtraEditors.LabelControl lblAddress2;
        private DevExpress.XtraEditors.TextEdit txtAddress2;
        private DevExpress.XtraEditors.LabelControl lblAddress3;
        private DevExpress.XtraEditors.TextEdit txtAddress3;
        private DevExpress.XtraEditors.LabelControl lblCity;
        private DevExpress.XtraEditors.LookUpEdit lkCity;
        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraEditors.LookUpEdit lkState;
        private DevExpress.XtraEditors.LabelControl lblZip;
        private DevExpress.XtraEditors.TextEdit txtZip;
        private DevExpress.XtraEditors.LabelControl lblCountry;
        private DevExpress.XtraEditors.LookUpEdit lkCountry;
        private DevExpress.XtraEditors.LabelControl lblPhone;
        private DevExpress.XtraEditors.TextEdit txtPhone;
        private DevExpress.XtraEditors.LabelControl lblAddressType;
        private DevExpress.XtraEditors.LookUpEdit lkAddressType;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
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
            this.lblAddress1 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress1 = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress2 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress2 = new DevExpress.XtraEditors.TextEdit();
            this.lblAddress3 = new DevExpress.XtraEditors.LabelControl();
            this.txtAddress3 = new DevExpress.XtraEditors.TextEdit();
            this.lblCity = new DevExpress.XtraEditors.LabelControl();
            this.lkCity = new DevExpress.XtraEditors.LookUpEdit();
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.lkState = new DevExpress.XtraEditors.LookUpEdit();
            this.lblZip = new DevExpress.XtraEditors.LabelControl();
            this.txtZip = new DevExpress.XtraEditors.TextEdit();
            this.lblCountry = new DevExpress.XtraEditors.LabelControl();
            this.lkCountry = new DevExpress.XtraEditors.LookUpEdit();
            this.lblPhone = new DevExpress.XtraEditors.LabelControl();
            this.txtPhone = new DevExpress.XtraEditors.TextEdit();
            this.lblAddressType = new DevExpress.XtraEditors.LabelControl();
            this.lkAddressType = new DevExpress.XtraEditors.LookUpEdit();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblAddress1.Location = new System.Drawing.Point(12, 15);
            this.lblAddress1.Text = "Address";
            this.txtAddress1.Location = new System.Drawing.Point(100, 12);
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(260, 20);
            this.lblAddress2.Location = new System.Drawing.Point(12, 41);
            this.lblAddress2.Text = "";
            this.txtAddress2.Location = new System.Drawing.Point(100, 38);
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(260, 20);
            this.lblAddress3.Location = new System.Drawing.Point(12, 67);
            this.lblAddress3.Text = "";
            this.txtAddress3.Location = new System.Drawing.Point(100, 64);
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(260, 20);
            this.lblCity.Location = new System.Drawing.Point(12, 93);
            this.lblCity.Text = "City";
            this.lkCity.Location = new System.Drawing.Point(100, 90);
            this.lkCity.Name = "lkCity";
            this.lkCity.Size = new System.Drawing.Size(260, 20);
            this.lkCity.Properties.DisplayMember = "name";
            this.lblState.Location = new System.Drawing.Point(12, 119);
            this.lblState.Text = "State";
            this.lkState.Location = new System.Drawing.Point(100, 116);
            this.lkState.Name = "lkState";
            this.lkState.Size = new System.Drawing.Size(260, 20);
            this.lkState.Properties.DisplayMember = "name";
            this.lblZip.Location = new System.Drawing.Point(12, 145);
            this.lblZip.Text = "Zip";
            this.txtZip.Location = new System.Drawing.Point(100, 142);
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(260, 20);
            this.lblCountry.Location = new System.Drawing.Point(12, 171);
            this.lblCountry.Text = "Country";
            this.lkCountry.Location = new System.Drawing.Point(100, 168);
            this.lkCountry.Name = "lkCountry";
            this.lkCountry.Size = new System.Drawing.Size(260, 20);
            this.lkCountry.Properties.DisplayMember = "name";
            this.lblPhone.Location = new System.Drawing.Point(12, 197);
            this.lblPhone.Text = "Phone";
            this.txtPhone.Location = new System.Drawing.Point(100, 194);
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(260, 20);
            this.lblAddressType.Location = new System.Drawing.Point(12, 223);
            this.lblAddressType.Text = "Type";
            this.lkAddressType.Location = new System.Drawing.Point(100, 220);
            this.lkAddressType.Name = "lkAddressType";
            this.lkAddressType.Size = new System.Drawing.Size(260, 20);
            this.lkAddressType.Properties.DisplayMember = "description";
            this.lblDescription.Location = new System.Drawing.Point(12, 249);
            this.lblDescription.Text = "Description";
            this.txtDescription.Location = new System.Drawing.Point(100, 246);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(260, 20);
            this.btnOk.Location = new System.Drawing.Point(204, 280);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "OK";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(285, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(374, 315);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblAddress1, this.txtAddress1, this.lblAddress2, this.txtAddress2, this.lblAddress3, this.txtAddress3, this.lblCity, this.lkCity, this.lblState, this.lkState, this.lblZip, this.txtZip, this.lblCountry, this.lkCountry, this.lblPhone, this.txtPhone, this.lblAddressType, this.lkAddressType, this.lblDescription, this.txtDescription,
            this.btnOk, this.btnCancel});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AddressDetailEditForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Address";
            this.ResumeLayout(false);
        }
    }
}
