namespace Galtefen.JSMS.Application.Framework.Dialogs
{
    partial class TaxRateDetailForm
    {
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.LabelControl lblRate;
        private DevExpress.XtraEditors.SpinEdit txtRate;
        private DevExpress.XtraEditors.LabelControl lblSecondaryRate;
        private DevExpress.XtraEditors.SpinEdit txtSecondaryRate;
        private DevExpress.XtraEditors.LabelControl lblState;
        private DevExpress.XtraEditors.LookUpEdit leState;
        private DevExpress.XtraEditors.CheckEdit ckActive;
        private DevExpress.XtraEditors.SimpleButton sbSave;
        private DevExpress.XtraEditors.SimpleButton sbCancel;

        private void InitializeComponent()
        {
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.lblRate = new DevExpress.XtraEditors.LabelControl();
            this.txtRate = new DevExpress.XtraEditors.SpinEdit();
            this.lblSecondaryRate = new DevExpress.XtraEditors.LabelControl();
            this.txtSecondaryRate = new DevExpress.XtraEditors.SpinEdit();
            this.lblState = new DevExpress.XtraEditors.LabelControl();
            this.leState = new DevExpress.XtraEditors.LookUpEdit();
            this.ckActive = new DevExpress.XtraEditors.CheckEdit();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.lblDescription.Location = new System.Drawing.Point(12, 15);
            this.lblDescription.Text = "Description";
            this.txtDescription.Location = new System.Drawing.Point(130, 12);
            this.txtDescription.Size = new System.Drawing.Size(220, 20);
            this.lblRate.Location = new System.Drawing.Point(12, 41);
            this.lblRate.Text = "Rate (%)";
            this.txtRate.Location = new System.Drawing.Point(130, 38);
            this.txtRate.Size = new System.Drawing.Size(100, 20);
            this.lblSecondaryRate.Location = new System.Drawing.Point(12, 67);
            this.lblSecondaryRate.Text = "Secondary rate (%)";
            this.txtSecondaryRate.Location = new System.Drawing.Point(130, 64);
            this.txtSecondaryRate.Size = new System.Drawing.Size(100, 20);
            this.lblState.Location = new System.Drawing.Point(12, 93);
            this.lblState.Text = "State";
            this.leState.Location = new System.Drawing.Point(130, 90);
            this.leState.Size = new System.Drawing.Size(220, 20);
            this.leState.Properties.DisplayMember = "name";
            this.ckActive.Location = new System.Drawing.Point(130, 116);
            this.ckActive.Properties.Caption = "Active";
            this.sbSave.Location = new System.Drawing.Point(194, 150);
            this.sbSave.Text = "Save";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            this.sbCancel.Location = new System.Drawing.Point(275, 150);
            this.sbCancel.Text = "Cancel";
            this.sbCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AcceptButton = this.sbSave;
            this.CancelButton = this.sbCancel;
            this.ClientSize = new System.Drawing.Size(364, 186);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblDescription, this.txtDescription, this.lblRate, this.txtRate,
                this.lblSecondaryRate, this.txtSecondaryRate, this.lblState, this.leState, this.ckActive, this.sbSave, this.sbCancel });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tax Rate";
            this.ResumeLayout(false);
        }
    }
}
