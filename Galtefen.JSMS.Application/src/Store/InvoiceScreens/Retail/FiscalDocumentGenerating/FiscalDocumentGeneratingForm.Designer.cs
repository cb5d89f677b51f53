namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.FiscalDocumentGenerating
{
    partial class FiscalDocumentGeneratingForm
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FiscalDocumentGeneratingForm));
            this.lblDestination = new DevExpress.XtraEditors.LabelControl();
            this.seNumberOfCopies = new DevExpress.XtraEditors.SpinEdit();
            this.lblNumberCopies = new DevExpress.XtraEditors.LabelControl();
            this.leDestination = new DevExpress.XtraEditors.LookUpEdit();
            this.lblEmailAddress = new DevExpress.XtraEditors.LabelControl();
            this.txtEmailAddress = new DevExpress.XtraEditors.TextEdit();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbAccept = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.sbManual = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtFiscalDocumentNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton3 = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
            this.progressPanel2 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.seNumberOfCopies.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDestination.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiscalDocumentNumber.Properties)).BeginInit();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDestination
            // 
            resources.ApplyResources(this.lblDestination, "lblDestination");
            this.lblDestination.Name = "lblDestination";
            // 
            // seNumberOfCopies
            // 
            resources.ApplyResources(this.seNumberOfCopies, "seNumberOfCopies");
            this.seNumberOfCopies.Name = "seNumberOfCopies";
            this.seNumberOfCopies.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("seNumberOfCopies.Properties.Buttons"))))});
            this.seNumberOfCopies.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly)));
            // 
            // lblNumberCopies
            // 
            resources.ApplyResources(this.lblNumberCopies, "lblNumberCopies");
            this.lblNumberCopies.Name = "lblNumberCopies";
            // 
            // leDestination
            // 
            resources.ApplyResources(this.leDestination, "leDestination");
            this.leDestination.Name = "leDestination";
            this.leDestination.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leDestination.Properties.Buttons"))))});
            this.leDestination.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly)));
            // 
            // lblEmailAddress
            // 
            resources.ApplyResources(this.lblEmailAddress, "lblEmailAddress");
            this.lblEmailAddress.Name = "lblEmailAddress";
            // 
            // txtEmailAddress
            // 
            resources.ApplyResources(this.txtEmailAddress, "txtEmailAddress");
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly)));
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.repairs_cancel_32;
            this.sbCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // sbAccept
            // 
            resources.ApplyResources(this.sbAccept, "sbAccept");
            this.sbAccept.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Repair_accept_32;
            this.sbAccept.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbAccept.Name = "sbAccept";
            this.sbAccept.Click += new System.EventHandler(this.sbAccept_Click);
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage3,
            this.xtraTabPage2,
            this.xtraTabPage4});
            this.xtraTabControl1.Transition.AllowTransition = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl1.Transition.EasingMode = DevExpress.Data.Utils.EasingMode.EaseInOut;
            // 
            // xtraTabPage1
            // 
            resources.ApplyResources(this.xtraTabPage1, "xtraTabPage1");
            this.xtraTabPage1.Controls.Add(this.sbManual);
            this.xtraTabPage1.Controls.Add(this.lblDestination);
            this.xtraTabPage1.Controls.Add(this.sbCancel);
            this.xtraTabPage1.Controls.Add(this.seNumberOfCopies);
            this.xtraTabPage1.Controls.Add(this.sbAccept);
            this.xtraTabPage1.Controls.Add(this.lblNumberCopies);
            this.xtraTabPage1.Controls.Add(this.txtEmailAddress);
            this.xtraTabPage1.Controls.Add(this.leDestination);
            this.xtraTabPage1.Controls.Add(this.lblEmailAddress);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Paint += new System.Windows.Forms.PaintEventHandler(this.xtraTabPage1_Paint);
            // 
            // sbManual
            // 
            resources.ApplyResources(this.sbManual, "sbManual");
            this.sbManual.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Check_32;
            this.sbManual.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.sbManual.Name = "sbManual";
            this.sbManual.Click += new System.EventHandler(this.sbManual_Click);
            // 
            // xtraTabPage3
            // 
            resources.ApplyResources(this.xtraTabPage3, "xtraTabPage3");
            this.xtraTabPage3.Controls.Add(this.labelControl2);
            this.xtraTabPage3.Controls.Add(this.txtFiscalDocumentNumber);
            this.xtraTabPage3.Controls.Add(this.labelControl1);
            this.xtraTabPage3.Controls.Add(this.simpleButton2);
            this.xtraTabPage3.Controls.Add(this.simpleButton3);
            this.xtraTabPage3.Name = "xtraTabPage3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Name = "labelControl2";
            // 
            // txtFiscalDocumentNumber
            // 
            resources.ApplyResources(this.txtFiscalDocumentNumber, "txtFiscalDocumentNumber");
            this.txtFiscalDocumentNumber.Name = "txtFiscalDocumentNumber";
            this.txtFiscalDocumentNumber.Properties.Mask.EditMask = resources.GetString("txtFiscalDocumentNumber.Properties.Mask.EditMask");
            this.txtFiscalDocumentNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtFiscalDocumentNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtFiscalDocumentNumber.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly)));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // simpleButton2
            // 
            resources.ApplyResources(this.simpleButton2, "simpleButton2");
            this.simpleButton2.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.repairs_cancel_32;
            this.simpleButton2.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // simpleButton3
            // 
            resources.ApplyResources(this.simpleButton3, "simpleButton3");
            this.simpleButton3.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Repair_accept_32;
            this.simpleButton3.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Click += new System.EventHandler(this.simpleButton3_Click);
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Controls.Add(this.progressPanel1);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // progressPanel1
            // 
            resources.ApplyResources(this.progressPanel1, "progressPanel1");
            this.progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel1.Appearance.Options.UseBackColor = true;
            this.progressPanel1.Name = "progressPanel1";
            // 
            // xtraTabPage4
            // 
            resources.ApplyResources(this.xtraTabPage4, "xtraTabPage4");
            this.xtraTabPage4.Controls.Add(this.progressPanel2);
            this.xtraTabPage4.Name = "xtraTabPage4";
            // 
            // progressPanel2
            // 
            resources.ApplyResources(this.progressPanel2, "progressPanel2");
            this.progressPanel2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel2.Appearance.Options.UseBackColor = true;
            this.progressPanel2.Name = "progressPanel2";
            // 
            // FiscalDocumentGeneratingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.xtraTabControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FiscalDocumentGeneratingForm.IconOptions.Icon")));
            this.Name = "FiscalDocumentGeneratingForm";
            this.Load += new System.EventHandler(this.FiscalDocumentGeneratingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.seNumberOfCopies.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDestination.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtFiscalDocumentNumber.Properties)).EndInit();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.LabelControl lblDestination;
        private DevExpress.XtraEditors.SpinEdit seNumberOfCopies;
        private DevExpress.XtraEditors.LabelControl lblNumberCopies;
        private DevExpress.XtraEditors.LookUpEdit leDestination;
        private DevExpress.XtraEditors.LabelControl lblEmailAddress;
        private DevExpress.XtraEditors.TextEdit txtEmailAddress;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SimpleButton sbAccept;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
        private DevExpress.XtraEditors.SimpleButton sbManual;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        private DevExpress.XtraEditors.SimpleButton simpleButton3;
        private DevExpress.XtraEditors.TextEdit txtFiscalDocumentNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel2;
    }
}
