namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    partial class PanamaPrinterSettingsPropertyPage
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
            this.ckIsEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtOutFolder = new DevExpress.XtraEditors.TextEdit();
            this.lblOutFolder = new DevExpress.XtraEditors.LabelControl();
            this.txtInFolder = new DevExpress.XtraEditors.TextEdit();
            this.lblInFolder = new DevExpress.XtraEditors.LabelControl();
            this.txtHeader1 = new DevExpress.XtraEditors.TextEdit();
            this.lblHeader1 = new DevExpress.XtraEditors.LabelControl();
            this.txtHeader2 = new DevExpress.XtraEditors.TextEdit();
            this.lblHeader2 = new DevExpress.XtraEditors.LabelControl();
            this.txtHeader3 = new DevExpress.XtraEditors.TextEdit();
            this.lblHeader3 = new DevExpress.XtraEditors.LabelControl();
            this.txtHeader4 = new DevExpress.XtraEditors.TextEdit();
            this.lblHeader4 = new DevExpress.XtraEditors.LabelControl();
            this.txtTrailer1 = new DevExpress.XtraEditors.TextEdit();
            this.lblTrailer1 = new DevExpress.XtraEditors.LabelControl();
            this.txtTrailer2 = new DevExpress.XtraEditors.TextEdit();
            this.lblTrailer2 = new DevExpress.XtraEditors.LabelControl();
            this.txtTrailer3 = new DevExpress.XtraEditors.TextEdit();
            this.lblTrailer3 = new DevExpress.XtraEditors.LabelControl();
            this.txtTrailer4 = new DevExpress.XtraEditors.TextEdit();
            this.lblTrailer4 = new DevExpress.XtraEditors.LabelControl();
            this.txtSaleFileNameFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblSaleFileNameFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtReturnFileNameFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblReturnFileNameFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtSaleResponseFileNameFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblSaleResponseFileNameFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtReturnResponseFileNameFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblReturnResponseFileNameFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtGiftHeader = new DevExpress.XtraEditors.MemoEdit();
            this.lblGiftHeader = new DevExpress.XtraEditors.LabelControl();
            this.txtGiftDetails = new DevExpress.XtraEditors.MemoEdit();
            this.lblGiftDetails = new DevExpress.XtraEditors.LabelControl();
            this.txtGiftFooter = new DevExpress.XtraEditors.MemoEdit();
            this.lblGiftFooter = new DevExpress.XtraEditors.LabelControl();
            this.txtGiftFileNameFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblGiftFileNameFormat = new DevExpress.XtraEditors.LabelControl();
            this.txtGiftResponseFileNameFormat = new DevExpress.XtraEditors.TextEdit();
            this.lblGiftResponseFileNameFormat = new DevExpress.XtraEditors.LabelControl();
            this.spFileEncoding = new DevExpress.XtraEditors.SpinEdit();
            this.lblFileEncoding = new DevExpress.XtraEditors.LabelControl();
            this.spLeftPaddingWithZerosLength = new DevExpress.XtraEditors.SpinEdit();
            this.lblLeftPaddingWithZerosLength = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIsEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailer1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailer2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailer3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailer4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleFileNameFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnFileNameFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleResponseFileNameFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnResponseFileNameFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftDetails.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftFooter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftFileNameFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftResponseFileNameFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spFileEncoding.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spLeftPaddingWithZerosLength.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckIsEnabled
            // 
            this.ckIsEnabled.Location = new System.Drawing.Point(20, 20);
            this.ckIsEnabled.Name = "ckIsEnabled";
            this.ckIsEnabled.Properties.Caption = "Enabled";
            this.ckIsEnabled.Size = new System.Drawing.Size(420, 20);
            this.ckIsEnabled.TabIndex = 0;
            // 
            // lblOutFolder
            // 
            this.lblOutFolder.Location = new System.Drawing.Point(20, 49);
            this.lblOutFolder.Name = "lblOutFolder";
            this.lblOutFolder.Size = new System.Drawing.Size(190, 13);
            this.lblOutFolder.TabIndex = 1;
            this.lblOutFolder.Text = "Output folder";
            // 
            // txtOutFolder
            // 
            this.txtOutFolder.Location = new System.Drawing.Point(220, 46);
            this.txtOutFolder.Name = "txtOutFolder";
            this.txtOutFolder.Size = new System.Drawing.Size(300, 20);
            this.txtOutFolder.TabIndex = 2;
            // 
            // lblInFolder
            // 
            this.lblInFolder.Location = new System.Drawing.Point(20, 75);
            this.lblInFolder.Name = "lblInFolder";
            this.lblInFolder.Size = new System.Drawing.Size(190, 13);
            this.lblInFolder.TabIndex = 3;
            this.lblInFolder.Text = "Input folder";
            // 
            // txtInFolder
            // 
            this.txtInFolder.Location = new System.Drawing.Point(220, 72);
            this.txtInFolder.Name = "txtInFolder";
            this.txtInFolder.Size = new System.Drawing.Size(300, 20);
            this.txtInFolder.TabIndex = 4;
            // 
            // lblHeader1
            // 
            this.lblHeader1.Location = new System.Drawing.Point(20, 101);
            this.lblHeader1.Name = "lblHeader1";
            this.lblHeader1.Size = new System.Drawing.Size(190, 13);
            this.lblHeader1.TabIndex = 5;
            this.lblHeader1.Text = "Header 1";
            // 
            // txtHeader1
            // 
            this.txtHeader1.Location = new System.Drawing.Point(220, 98);
            this.txtHeader1.Name = "txtHeader1";
            this.txtHeader1.Size = new System.Drawing.Size(300, 20);
            this.txtHeader1.TabIndex = 6;
            // 
            // lblHeader2
            // 
            this.lblHeader2.Location = new System.Drawing.Point(20, 127);
            this.lblHeader2.Name = "lblHeader2";
            this.lblHeader2.Size = new System.Drawing.Size(190, 13);
            this.lblHeader2.TabIndex = 7;
            this.lblHeader2.Text = "Header 2";
            // 
            // txtHeader2
            // 
            this.txtHeader2.Location = new System.Drawing.Point(220, 124);
            this.txtHeader2.Name = "txtHeader2";
            this.txtHeader2.Size = new System.Drawing.Size(300, 20);
            this.txtHeader2.TabIndex = 8;
            // 
            // lblHeader3
            // 
            this.lblHeader3.Location = new System.Drawing.Point(20, 153);
            this.lblHeader3.Name = "lblHeader3";
            this.lblHeader3.Size = new System.Drawing.Size(190, 13);
            this.lblHeader3.TabIndex = 9;
            this.lblHeader3.Text = "Header 3";
            // 
            // txtHeader3
            // 
            this.txtHeader3.Location = new System.Drawing.Point(220, 150);
            this.txtHeader3.Name = "txtHeader3";
            this.txtHeader3.Size = new System.Drawing.Size(300, 20);
            this.txtHeader3.TabIndex = 10;
            // 
            // lblHeader4
            // 
            this.lblHeader4.Location = new System.Drawing.Point(20, 179);
            this.lblHeader4.Name = "lblHeader4";
            this.lblHeader4.Size = new System.Drawing.Size(190, 13);
            this.lblHeader4.TabIndex = 11;
            this.lblHeader4.Text = "Header 4";
            // 
            // txtHeader4
            // 
            this.txtHeader4.Location = new System.Drawing.Point(220, 176);
            this.txtHeader4.Name = "txtHeader4";
            this.txtHeader4.Size = new System.Drawing.Size(300, 20);
            this.txtHeader4.TabIndex = 12;
            // 
            // lblTrailer1
            // 
            this.lblTrailer1.Location = new System.Drawing.Point(20, 205);
            this.lblTrailer1.Name = "lblTrailer1";
            this.lblTrailer1.Size = new System.Drawing.Size(190, 13);
            this.lblTrailer1.TabIndex = 13;
            this.lblTrailer1.Text = "Trailer 1";
            // 
            // txtTrailer1
            // 
            this.txtTrailer1.Location = new System.Drawing.Point(220, 202);
            this.txtTrailer1.Name = "txtTrailer1";
            this.txtTrailer1.Size = new System.Drawing.Size(300, 20);
            this.txtTrailer1.TabIndex = 14;
            // 
            // lblTrailer2
            // 
            this.lblTrailer2.Location = new System.Drawing.Point(20, 231);
            this.lblTrailer2.Name = "lblTrailer2";
            this.lblTrailer2.Size = new System.Drawing.Size(190, 13);
            this.lblTrailer2.TabIndex = 15;
            this.lblTrailer2.Text = "Trailer 2";
            // 
            // txtTrailer2
            // 
            this.txtTrailer2.Location = new System.Drawing.Point(220, 228);
            this.txtTrailer2.Name = "txtTrailer2";
            this.txtTrailer2.Size = new System.Drawing.Size(300, 20);
            this.txtTrailer2.TabIndex = 16;
            // 
            // lblTrailer3
            // 
            this.lblTrailer3.Location = new System.Drawing.Point(20, 257);
            this.lblTrailer3.Name = "lblTrailer3";
            this.lblTrailer3.Size = new System.Drawing.Size(190, 13);
            this.lblTrailer3.TabIndex = 17;
            this.lblTrailer3.Text = "Trailer 3";
            // 
            // txtTrailer3
            // 
            this.txtTrailer3.Location = new System.Drawing.Point(220, 254);
            this.txtTrailer3.Name = "txtTrailer3";
            this.txtTrailer3.Size = new System.Drawing.Size(300, 20);
            this.txtTrailer3.TabIndex = 18;
            // 
            // lblTrailer4
            // 
            this.lblTrailer4.Location = new System.Drawing.Point(20, 283);
            this.lblTrailer4.Name = "lblTrailer4";
            this.lblTrailer4.Size = new System.Drawing.Size(190, 13);
            this.lblTrailer4.TabIndex = 19;
            this.lblTrailer4.Text = "Trailer 4";
            // 
            // txtTrailer4
            // 
            this.txtTrailer4.Location = new System.Drawing.Point(220, 280);
            this.txtTrailer4.Name = "txtTrailer4";
            this.txtTrailer4.Size = new System.Drawing.Size(300, 20);
            this.txtTrailer4.TabIndex = 20;
            // 
            // lblSaleFileNameFormat
            // 
            this.lblSaleFileNameFormat.Location = new System.Drawing.Point(20, 309);
            this.lblSaleFileNameFormat.Name = "lblSaleFileNameFormat";
            this.lblSaleFileNameFormat.Size = new System.Drawing.Size(190, 13);
            this.lblSaleFileNameFormat.TabIndex = 21;
            this.lblSaleFileNameFormat.Text = "Sale file name";
            // 
            // txtSaleFileNameFormat
            // 
            this.txtSaleFileNameFormat.Location = new System.Drawing.Point(220, 306);
            this.txtSaleFileNameFormat.Name = "txtSaleFileNameFormat";
            this.txtSaleFileNameFormat.Size = new System.Drawing.Size(300, 20);
            this.txtSaleFileNameFormat.TabIndex = 22;
            // 
            // lblReturnFileNameFormat
            // 
            this.lblReturnFileNameFormat.Location = new System.Drawing.Point(20, 335);
            this.lblReturnFileNameFormat.Name = "lblReturnFileNameFormat";
            this.lblReturnFileNameFormat.Size = new System.Drawing.Size(190, 13);
            this.lblReturnFileNameFormat.TabIndex = 23;
            this.lblReturnFileNameFormat.Text = "Return file name";
            // 
            // txtReturnFileNameFormat
            // 
            this.txtReturnFileNameFormat.Location = new System.Drawing.Point(220, 332);
            this.txtReturnFileNameFormat.Name = "txtReturnFileNameFormat";
            this.txtReturnFileNameFormat.Size = new System.Drawing.Size(300, 20);
            this.txtReturnFileNameFormat.TabIndex = 24;
            // 
            // lblSaleResponseFileNameFormat
            // 
            this.lblSaleResponseFileNameFormat.Location = new System.Drawing.Point(20, 361);
            this.lblSaleResponseFileNameFormat.Name = "lblSaleResponseFileNameFormat";
            this.lblSaleResponseFileNameFormat.Size = new System.Drawing.Size(190, 13);
            this.lblSaleResponseFileNameFormat.TabIndex = 25;
            this.lblSaleResponseFileNameFormat.Text = "Sale response file name";
            // 
            // txtSaleResponseFileNameFormat
            // 
            this.txtSaleResponseFileNameFormat.Location = new System.Drawing.Point(220, 358);
            this.txtSaleResponseFileNameFormat.Name = "txtSaleResponseFileNameFormat";
            this.txtSaleResponseFileNameFormat.Size = new System.Drawing.Size(300, 20);
            this.txtSaleResponseFileNameFormat.TabIndex = 26;
            // 
            // lblReturnResponseFileNameFormat
            // 
            this.lblReturnResponseFileNameFormat.Location = new System.Drawing.Point(20, 387);
            this.lblReturnResponseFileNameFormat.Name = "lblReturnResponseFileNameFormat";
            this.lblReturnResponseFileNameFormat.Size = new System.Drawing.Size(190, 13);
            this.lblReturnResponseFileNameFormat.TabIndex = 27;
            this.lblReturnResponseFileNameFormat.Text = "Return response file name";
            // 
            // txtReturnResponseFileNameFormat
            // 
            this.txtReturnResponseFileNameFormat.Location = new System.Drawing.Point(220, 384);
            this.txtReturnResponseFileNameFormat.Name = "txtReturnResponseFileNameFormat";
            this.txtReturnResponseFileNameFormat.Size = new System.Drawing.Size(300, 20);
            this.txtReturnResponseFileNameFormat.TabIndex = 28;
            // 
            // lblGiftHeader
            // 
            this.lblGiftHeader.Location = new System.Drawing.Point(20, 413);
            this.lblGiftHeader.Name = "lblGiftHeader";
            this.lblGiftHeader.Size = new System.Drawing.Size(190, 13);
            this.lblGiftHeader.TabIndex = 29;
            this.lblGiftHeader.Text = "Gift header";
            // 
            // txtGiftHeader
            // 
            this.txtGiftHeader.Location = new System.Drawing.Point(220, 410);
            this.txtGiftHeader.Name = "txtGiftHeader";
            this.txtGiftHeader.Size = new System.Drawing.Size(300, 60);
            this.txtGiftHeader.TabIndex = 30;
            // 
            // lblGiftDetails
            // 
            this.lblGiftDetails.Location = new System.Drawing.Point(20, 479);
            this.lblGiftDetails.Name = "lblGiftDetails";
            this.lblGiftDetails.Size = new System.Drawing.Size(190, 13);
            this.lblGiftDetails.TabIndex = 31;
            this.lblGiftDetails.Text = "Gift details";
            // 
            // txtGiftDetails
            // 
            this.txtGiftDetails.Location = new System.Drawing.Point(220, 476);
            this.txtGiftDetails.Name = "txtGiftDetails";
            this.txtGiftDetails.Size = new System.Drawing.Size(300, 60);
            this.txtGiftDetails.TabIndex = 32;
            // 
            // lblGiftFooter
            // 
            this.lblGiftFooter.Location = new System.Drawing.Point(20, 545);
            this.lblGiftFooter.Name = "lblGiftFooter";
            this.lblGiftFooter.Size = new System.Drawing.Size(190, 13);
            this.lblGiftFooter.TabIndex = 33;
            this.lblGiftFooter.Text = "Gift footer";
            // 
            // txtGiftFooter
            // 
            this.txtGiftFooter.Location = new System.Drawing.Point(220, 542);
            this.txtGiftFooter.Name = "txtGiftFooter";
            this.txtGiftFooter.Size = new System.Drawing.Size(300, 60);
            this.txtGiftFooter.TabIndex = 34;
            // 
            // lblGiftFileNameFormat
            // 
            this.lblGiftFileNameFormat.Location = new System.Drawing.Point(20, 611);
            this.lblGiftFileNameFormat.Name = "lblGiftFileNameFormat";
            this.lblGiftFileNameFormat.Size = new System.Drawing.Size(190, 13);
            this.lblGiftFileNameFormat.TabIndex = 35;
            this.lblGiftFileNameFormat.Text = "Gift file name";
            // 
            // txtGiftFileNameFormat
            // 
            this.txtGiftFileNameFormat.Location = new System.Drawing.Point(220, 608);
            this.txtGiftFileNameFormat.Name = "txtGiftFileNameFormat";
            this.txtGiftFileNameFormat.Size = new System.Drawing.Size(300, 20);
            this.txtGiftFileNameFormat.TabIndex = 36;
            // 
            // lblGiftResponseFileNameFormat
            // 
            this.lblGiftResponseFileNameFormat.Location = new System.Drawing.Point(20, 637);
            this.lblGiftResponseFileNameFormat.Name = "lblGiftResponseFileNameFormat";
            this.lblGiftResponseFileNameFormat.Size = new System.Drawing.Size(190, 13);
            this.lblGiftResponseFileNameFormat.TabIndex = 37;
            this.lblGiftResponseFileNameFormat.Text = "Gift response file name";
            // 
            // txtGiftResponseFileNameFormat
            // 
            this.txtGiftResponseFileNameFormat.Location = new System.Drawing.Point(220, 634);
            this.txtGiftResponseFileNameFormat.Name = "txtGiftResponseFileNameFormat";
            this.txtGiftResponseFileNameFormat.Size = new System.Drawing.Size(300, 20);
            this.txtGiftResponseFileNameFormat.TabIndex = 38;
            // 
            // lblFileEncoding
            // 
            this.lblFileEncoding.Location = new System.Drawing.Point(20, 663);
            this.lblFileEncoding.Name = "lblFileEncoding";
            this.lblFileEncoding.Size = new System.Drawing.Size(190, 13);
            this.lblFileEncoding.TabIndex = 39;
            this.lblFileEncoding.Text = "File encoding (code page)";
            // 
            // spFileEncoding
            // 
            this.spFileEncoding.Location = new System.Drawing.Point(220, 660);
            this.spFileEncoding.Name = "spFileEncoding";
            this.spFileEncoding.Properties.IsFloatValue = false;
            this.spFileEncoding.Size = new System.Drawing.Size(300, 20);
            this.spFileEncoding.TabIndex = 40;
            // 
            // lblLeftPaddingWithZerosLength
            // 
            this.lblLeftPaddingWithZerosLength.Location = new System.Drawing.Point(20, 689);
            this.lblLeftPaddingWithZerosLength.Name = "lblLeftPaddingWithZerosLength";
            this.lblLeftPaddingWithZerosLength.Size = new System.Drawing.Size(190, 13);
            this.lblLeftPaddingWithZerosLength.TabIndex = 41;
            this.lblLeftPaddingWithZerosLength.Text = "Left padding with zeros";
            // 
            // spLeftPaddingWithZerosLength
            // 
            this.spLeftPaddingWithZerosLength.Location = new System.Drawing.Point(220, 686);
            this.spLeftPaddingWithZerosLength.Name = "spLeftPaddingWithZerosLength";
            this.spLeftPaddingWithZerosLength.Properties.IsFloatValue = false;
            this.spLeftPaddingWithZerosLength.Size = new System.Drawing.Size(300, 20);
            this.spLeftPaddingWithZerosLength.TabIndex = 42;
            // 
            // PanamaPrinterSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.ckIsEnabled);
            this.Controls.Add(this.lblOutFolder);
            this.Controls.Add(this.txtOutFolder);
            this.Controls.Add(this.lblInFolder);
            this.Controls.Add(this.txtInFolder);
            this.Controls.Add(this.lblHeader1);
            this.Controls.Add(this.txtHeader1);
            this.Controls.Add(this.lblHeader2);
            this.Controls.Add(this.txtHeader2);
            this.Controls.Add(this.lblHeader3);
            this.Controls.Add(this.txtHeader3);
            this.Controls.Add(this.lblHeader4);
            this.Controls.Add(this.txtHeader4);
            this.Controls.Add(this.lblTrailer1);
            this.Controls.Add(this.txtTrailer1);
            this.Controls.Add(this.lblTrailer2);
            this.Controls.Add(this.txtTrailer2);
            this.Controls.Add(this.lblTrailer3);
            this.Controls.Add(this.txtTrailer3);
            this.Controls.Add(this.lblTrailer4);
            this.Controls.Add(this.txtTrailer4);
            this.Controls.Add(this.lblSaleFileNameFormat);
            this.Controls.Add(this.txtSaleFileNameFormat);
            this.Controls.Add(this.lblReturnFileNameFormat);
            this.Controls.Add(this.txtReturnFileNameFormat);
            this.Controls.Add(this.lblSaleResponseFileNameFormat);
            this.Controls.Add(this.txtSaleResponseFileNameFormat);
            this.Controls.Add(this.lblReturnResponseFileNameFormat);
            this.Controls.Add(this.txtReturnResponseFileNameFormat);
            this.Controls.Add(this.lblGiftHeader);
            this.Controls.Add(this.txtGiftHeader);
            this.Controls.Add(this.lblGiftDetails);
            this.Controls.Add(this.txtGiftDetails);
            this.Controls.Add(this.lblGiftFooter);
            this.Controls.Add(this.txtGiftFooter);
            this.Controls.Add(this.lblGiftFileNameFormat);
            this.Controls.Add(this.txtGiftFileNameFormat);
            this.Controls.Add(this.lblGiftResponseFileNameFormat);
            this.Controls.Add(this.txtGiftResponseFileNameFormat);
            this.Controls.Add(this.lblFileEncoding);
            this.Controls.Add(this.spFileEncoding);
            this.Controls.Add(this.lblLeftPaddingWithZerosLength);
            this.Controls.Add(this.spLeftPaddingWithZerosLength);
            this.Name = "PanamaPrinterSettingsPropertyPage";
            this.Size = new System.Drawing.Size(560, 732);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ckIsEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHeader4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailer1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailer2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailer3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTrailer4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleFileNameFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnFileNameFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSaleResponseFileNameFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtReturnResponseFileNameFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftDetails.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftFooter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftFileNameFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGiftResponseFileNameFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spFileEncoding.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spLeftPaddingWithZerosLength.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckIsEnabled;
        private DevExpress.XtraEditors.TextEdit txtOutFolder;
        private DevExpress.XtraEditors.LabelControl lblOutFolder;
        private DevExpress.XtraEditors.TextEdit txtInFolder;
        private DevExpress.XtraEditors.LabelControl lblInFolder;
        private DevExpress.XtraEditors.TextEdit txtHeader1;
        private DevExpress.XtraEditors.LabelControl lblHeader1;
        private DevExpress.XtraEditors.TextEdit txtHeader2;
        private DevExpress.XtraEditors.LabelControl lblHeader2;
        private DevExpress.XtraEditors.TextEdit txtHeader3;
        private DevExpress.XtraEditors.LabelControl lblHeader3;
        private DevExpress.XtraEditors.TextEdit txtHeader4;
        private DevExpress.XtraEditors.LabelControl lblHeader4;
        private DevExpress.XtraEditors.TextEdit txtTrailer1;
        private DevExpress.XtraEditors.LabelControl lblTrailer1;
        private DevExpress.XtraEditors.TextEdit txtTrailer2;
        private DevExpress.XtraEditors.LabelControl lblTrailer2;
        private DevExpress.XtraEditors.TextEdit txtTrailer3;
        private DevExpress.XtraEditors.LabelControl lblTrailer3;
        private DevExpress.XtraEditors.TextEdit txtTrailer4;
        private DevExpress.XtraEditors.LabelControl lblTrailer4;
        private DevExpress.XtraEditors.TextEdit txtSaleFileNameFormat;
        private DevExpress.XtraEditors.LabelControl lblSaleFileNameFormat;
        private DevExpress.XtraEditors.TextEdit txtReturnFileNameFormat;
        private DevExpress.XtraEditors.LabelControl lblReturnFileNameFormat;
        private DevExpress.XtraEditors.TextEdit txtSaleResponseFileNameFormat;
        private DevExpress.XtraEditors.LabelControl lblSaleResponseFileNameFormat;
        private DevExpress.XtraEditors.TextEdit txtReturnResponseFileNameFormat;
        private DevExpress.XtraEditors.LabelControl lblReturnResponseFileNameFormat;
        private DevExpress.XtraEditors.MemoEdit txtGiftHeader;
        private DevExpress.XtraEditors.LabelControl lblGiftHeader;
        private DevExpress.XtraEditors.MemoEdit txtGiftDetails;
        private DevExpress.XtraEditors.LabelControl lblGiftDetails;
        private DevExpress.XtraEditors.MemoEdit txtGiftFooter;
        private DevExpress.XtraEditors.LabelControl lblGiftFooter;
        private DevExpress.XtraEditors.TextEdit txtGiftFileNameFormat;
        private DevExpress.XtraEditors.LabelControl lblGiftFileNameFormat;
        private DevExpress.XtraEditors.TextEdit txtGiftResponseFileNameFormat;
        private DevExpress.XtraEditors.LabelControl lblGiftResponseFileNameFormat;
        private DevExpress.XtraEditors.SpinEdit spFileEncoding;
        private DevExpress.XtraEditors.LabelControl lblFileEncoding;
        private DevExpress.XtraEditors.SpinEdit spLeftPaddingWithZerosLength;
        private DevExpress.XtraEditors.LabelControl lblLeftPaddingWithZerosLength;
    }
}
