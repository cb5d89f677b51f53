namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages
{
    partial class BoliviaControlCodesPropertyPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ckEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtEmiterNit = new DevExpress.XtraEditors.TextEdit();
            this.lblEmiterNit = new DevExpress.XtraEditors.LabelControl();
            this.txtAuthorizationNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblAuthorizationNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtKey = new DevExpress.XtraEditors.TextEdit();
            this.lblKey = new DevExpress.XtraEditors.LabelControl();
            this.txtLimitDate = new DevExpress.XtraEditors.TextEdit();
            this.lblLimitDate = new DevExpress.XtraEditors.LabelControl();
            this.txtCreditNoteAuthorizationNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblCreditNoteAuthorizationNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtCreditNoteKey = new DevExpress.XtraEditors.TextEdit();
            this.lblCreditNoteKey = new DevExpress.XtraEditors.LabelControl();
            this.txtCreditNoteLimitDate = new DevExpress.XtraEditors.TextEdit();
            this.lblCreditNoteLimitDate = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmiterNit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorizationNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteAuthorizationNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteLimitDate.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckEnabled
            // 
            this.ckEnabled.Location = new System.Drawing.Point(20, 20);
            this.ckEnabled.Name = "ckEnabled";
            this.ckEnabled.Properties.Caption = "Enabled";
            this.ckEnabled.Size = new System.Drawing.Size(420, 20);
            this.ckEnabled.TabIndex = 0;
            // 
            // lblEmiterNit
            // 
            this.lblEmiterNit.Location = new System.Drawing.Point(20, 49);
            this.lblEmiterNit.Name = "lblEmiterNit";
            this.lblEmiterNit.Size = new System.Drawing.Size(190, 13);
            this.lblEmiterNit.TabIndex = 1;
            this.lblEmiterNit.Text = "Emitter NIT";
            // 
            // txtEmiterNit
            // 
            this.txtEmiterNit.Location = new System.Drawing.Point(220, 46);
            this.txtEmiterNit.Name = "txtEmiterNit";
            this.txtEmiterNit.Size = new System.Drawing.Size(300, 20);
            this.txtEmiterNit.TabIndex = 2;
            // 
            // lblAuthorizationNumber
            // 
            this.lblAuthorizationNumber.Location = new System.Drawing.Point(20, 75);
            this.lblAuthorizationNumber.Name = "lblAuthorizationNumber";
            this.lblAuthorizationNumber.Size = new System.Drawing.Size(190, 13);
            this.lblAuthorizationNumber.TabIndex = 3;
            this.lblAuthorizationNumber.Text = "Authorization number";
            // 
            // txtAuthorizationNumber
            // 
            this.txtAuthorizationNumber.Location = new System.Drawing.Point(220, 72);
            this.txtAuthorizationNumber.Name = "txtAuthorizationNumber";
            this.txtAuthorizationNumber.Size = new System.Drawing.Size(300, 20);
            this.txtAuthorizationNumber.TabIndex = 4;
            // 
            // lblKey
            // 
            this.lblKey.Location = new System.Drawing.Point(20, 101);
            this.lblKey.Name = "lblKey";
            this.lblKey.Size = new System.Drawing.Size(190, 13);
            this.lblKey.TabIndex = 5;
            this.lblKey.Text = "Key";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(220, 98);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(300, 20);
            this.txtKey.TabIndex = 6;
            // 
            // lblLimitDate
            // 
            this.lblLimitDate.Location = new System.Drawing.Point(20, 127);
            this.lblLimitDate.Name = "lblLimitDate";
            this.lblLimitDate.Size = new System.Drawing.Size(190, 13);
            this.lblLimitDate.TabIndex = 7;
            this.lblLimitDate.Text = "Limit date";
            // 
            // txtLimitDate
            // 
            this.txtLimitDate.Location = new System.Drawing.Point(220, 124);
            this.txtLimitDate.Name = "txtLimitDate";
            this.txtLimitDate.Size = new System.Drawing.Size(300, 20);
            this.txtLimitDate.TabIndex = 8;
            // 
            // lblCreditNoteAuthorizationNumber
            // 
            this.lblCreditNoteAuthorizationNumber.Location = new System.Drawing.Point(20, 153);
            this.lblCreditNoteAuthorizationNumber.Name = "lblCreditNoteAuthorizationNumber";
            this.lblCreditNoteAuthorizationNumber.Size = new System.Drawing.Size(190, 13);
            this.lblCreditNoteAuthorizationNumber.TabIndex = 9;
            this.lblCreditNoteAuthorizationNumber.Text = "Credit note authorization number";
            // 
            // txtCreditNoteAuthorizationNumber
            // 
            this.txtCreditNoteAuthorizationNumber.Location = new System.Drawing.Point(220, 150);
            this.txtCreditNoteAuthorizationNumber.Name = "txtCreditNoteAuthorizationNumber";
            this.txtCreditNoteAuthorizationNumber.Size = new System.Drawing.Size(300, 20);
            this.txtCreditNoteAuthorizationNumber.TabIndex = 10;
            // 
            // lblCreditNoteKey
            // 
            this.lblCreditNoteKey.Location = new System.Drawing.Point(20, 179);
            this.lblCreditNoteKey.Name = "lblCreditNoteKey";
            this.lblCreditNoteKey.Size = new System.Drawing.Size(190, 13);
            this.lblCreditNoteKey.TabIndex = 11;
            this.lblCreditNoteKey.Text = "Credit note key";
            // 
            // txtCreditNoteKey
            // 
            this.txtCreditNoteKey.Location = new System.Drawing.Point(220, 176);
            this.txtCreditNoteKey.Name = "txtCreditNoteKey";
            this.txtCreditNoteKey.Size = new System.Drawing.Size(300, 20);
            this.txtCreditNoteKey.TabIndex = 12;
            // 
            // lblCreditNoteLimitDate
            // 
            this.lblCreditNoteLimitDate.Location = new System.Drawing.Point(20, 205);
            this.lblCreditNoteLimitDate.Name = "lblCreditNoteLimitDate";
            this.lblCreditNoteLimitDate.Size = new System.Drawing.Size(190, 13);
            this.lblCreditNoteLimitDate.TabIndex = 13;
            this.lblCreditNoteLimitDate.Text = "Credit note limit date";
            // 
            // txtCreditNoteLimitDate
            // 
            this.txtCreditNoteLimitDate.Location = new System.Drawing.Point(220, 202);
            this.txtCreditNoteLimitDate.Name = "txtCreditNoteLimitDate";
            this.txtCreditNoteLimitDate.Size = new System.Drawing.Size(300, 20);
            this.txtCreditNoteLimitDate.TabIndex = 14;
            // 
            // BoliviaControlCodesPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.lblEmiterNit);
            this.Controls.Add(this.txtEmiterNit);
            this.Controls.Add(this.lblAuthorizationNumber);
            this.Controls.Add(this.txtAuthorizationNumber);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblLimitDate);
            this.Controls.Add(this.txtLimitDate);
            this.Controls.Add(this.lblCreditNoteAuthorizationNumber);
            this.Controls.Add(this.txtCreditNoteAuthorizationNumber);
            this.Controls.Add(this.lblCreditNoteKey);
            this.Controls.Add(this.txtCreditNoteKey);
            this.Controls.Add(this.lblCreditNoteLimitDate);
            this.Controls.Add(this.txtCreditNoteLimitDate);
            this.Name = "BoliviaControlCodesPropertyPage";
            this.Size = new System.Drawing.Size(560, 248);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmiterNit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAuthorizationNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLimitDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteAuthorizationNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCreditNoteLimitDate.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.TextEdit txtEmiterNit;
        private DevExpress.XtraEditors.LabelControl lblEmiterNit;
        private DevExpress.XtraEditors.TextEdit txtAuthorizationNumber;
        private DevExpress.XtraEditors.LabelControl lblAuthorizationNumber;
        private DevExpress.XtraEditors.TextEdit txtKey;
        private DevExpress.XtraEditors.LabelControl lblKey;
        private DevExpress.XtraEditors.TextEdit txtLimitDate;
        private DevExpress.XtraEditors.LabelControl lblLimitDate;
        private DevExpress.XtraEditors.TextEdit txtCreditNoteAuthorizationNumber;
        private DevExpress.XtraEditors.LabelControl lblCreditNoteAuthorizationNumber;
        private DevExpress.XtraEditors.TextEdit txtCreditNoteKey;
        private DevExpress.XtraEditors.LabelControl lblCreditNoteKey;
        private DevExpress.XtraEditors.TextEdit txtCreditNoteLimitDate;
        private DevExpress.XtraEditors.LabelControl lblCreditNoteLimitDate;
    }
}
