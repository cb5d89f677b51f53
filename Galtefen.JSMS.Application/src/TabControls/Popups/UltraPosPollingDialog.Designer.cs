namespace Galtefen.JSMS.Application.TabControls.Popups
{
    partial class UltraPosPollingDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UltraPosPollingDialog));
            this.pnlLoading = new DevExpress.XtraWaitForm.ProgressPanel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pnlSuccess = new DevExpress.XtraEditors.PanelControl();
            this.lblNumReturns = new DevExpress.XtraEditors.LabelControl();
            this.lblNumSales = new DevExpress.XtraEditors.LabelControl();
            this.pnlError = new DevExpress.XtraEditors.PanelControl();
            this.meErrorMessage = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.pnlSuccess)).BeginInit();
            this.pnlSuccess.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlError)).BeginInit();
            this.pnlError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meErrorMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLoading
            // 
            resources.ApplyResources(this.pnlLoading, "pnlLoading");
            this.pnlLoading.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlLoading.Appearance.FontSizeDelta = ((int)(resources.GetObject("pnlLoading.Appearance.FontSizeDelta")));
            this.pnlLoading.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("pnlLoading.Appearance.FontStyleDelta")));
            this.pnlLoading.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("pnlLoading.Appearance.GradientMode")));
            this.pnlLoading.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("pnlLoading.Appearance.Image")));
            this.pnlLoading.Appearance.Options.UseBackColor = true;
            this.pnlLoading.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font")));
            this.pnlLoading.AppearanceCaption.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta")));
            this.pnlLoading.AppearanceCaption.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta")));
            this.pnlLoading.AppearanceCaption.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode")));
            this.pnlLoading.AppearanceCaption.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image")));
            this.pnlLoading.AppearanceCaption.Options.UseFont = true;
            this.pnlLoading.AppearanceDescription.Font = ((System.Drawing.Font)(resources.GetObject("resource.Font1")));
            this.pnlLoading.AppearanceDescription.FontSizeDelta = ((int)(resources.GetObject("resource.FontSizeDelta1")));
            this.pnlLoading.AppearanceDescription.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("resource.FontStyleDelta1")));
            this.pnlLoading.AppearanceDescription.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("resource.GradientMode1")));
            this.pnlLoading.AppearanceDescription.Image = ((System.Drawing.Image)(resources.GetObject("resource.Image1")));
            this.pnlLoading.AppearanceDescription.Options.UseFont = true;
            this.pnlLoading.BarAnimationElementThickness = 2;
            this.pnlLoading.Name = "pnlLoading";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // pnlSuccess
            // 
            resources.ApplyResources(this.pnlSuccess, "pnlSuccess");
            this.pnlSuccess.Controls.Add(this.lblNumReturns);
            this.pnlSuccess.Controls.Add(this.lblNumSales);
            this.pnlSuccess.Controls.Add(this.labelControl1);
            this.pnlSuccess.Controls.Add(this.labelControl2);
            this.pnlSuccess.Name = "pnlSuccess";
            // 
            // lblNumReturns
            // 
            resources.ApplyResources(this.lblNumReturns, "lblNumReturns");
            this.lblNumReturns.Name = "lblNumReturns";
            // 
            // lblNumSales
            // 
            resources.ApplyResources(this.lblNumSales, "lblNumSales");
            this.lblNumSales.Name = "lblNumSales";
            // 
            // pnlError
            // 
            resources.ApplyResources(this.pnlError, "pnlError");
            this.pnlError.Controls.Add(this.meErrorMessage);
            this.pnlError.Controls.Add(this.labelControl7);
            this.pnlError.Name = "pnlError";
            // 
            // meErrorMessage
            // 
            resources.ApplyResources(this.meErrorMessage, "meErrorMessage");
            this.meErrorMessage.Name = "meErrorMessage";
            this.meErrorMessage.Properties.AccessibleDescription = resources.GetString("meErrorMessage.Properties.AccessibleDescription");
            this.meErrorMessage.Properties.AccessibleName = resources.GetString("meErrorMessage.Properties.AccessibleName");
            this.meErrorMessage.Properties.NullValuePrompt = resources.GetString("meErrorMessage.Properties.NullValuePrompt");
            this.meErrorMessage.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("meErrorMessage.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnOk.ImageOptions.ImageIndex")));
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // UltraPosPollingDialog
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.pnlError);
            this.Controls.Add(this.pnlLoading);
            this.Controls.Add(this.pnlSuccess);
            this.Name = "UltraPosPollingDialog";
            this.Load += new System.EventHandler(this.UltraPosPollingDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pnlSuccess)).EndInit();
            this.pnlSuccess.ResumeLayout(false);
            this.pnlSuccess.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlError)).EndInit();
            this.pnlError.ResumeLayout(false);
            this.pnlError.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.meErrorMessage.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraWaitForm.ProgressPanel pnlLoading;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PanelControl pnlSuccess;
        private DevExpress.XtraEditors.LabelControl lblNumReturns;
        private DevExpress.XtraEditors.LabelControl lblNumSales;
        private DevExpress.XtraEditors.PanelControl pnlError;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.MemoEdit meErrorMessage;
    }
}
