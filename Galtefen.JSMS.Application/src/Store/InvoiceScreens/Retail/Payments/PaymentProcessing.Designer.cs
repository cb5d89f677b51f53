namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    partial class PaymentProcessing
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentProcessing));
            this.pbProcessingPayment = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblProcess = new DevExpress.XtraEditors.LabelControl();
            this.lblError = new DevExpress.XtraEditors.LabelControl();
            this.sbCancel = new DevExpress.XtraEditors.SimpleButton();
            this.sbBack = new DevExpress.XtraEditors.SimpleButton();
            this.refreshStatusTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pbProcessingPayment)).BeginInit();
            this.SuspendLayout();
            // 
            // pbProcessingPayment
            // 
            resources.ApplyResources(this.pbProcessingPayment, "pbProcessingPayment");
            this.pbProcessingPayment.Image = global::Galtefen.JSMS.Application.Properties.Resources.progress;
            this.pbProcessingPayment.Name = "pbProcessingPayment";
            this.pbProcessingPayment.TabStop = false;
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Name = "labelControl1";
            // 
            // lblProcess
            // 
            resources.ApplyResources(this.lblProcess, "lblProcess");
            this.lblProcess.Appearance.Options.UseTextOptions = true;
            this.lblProcess.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblProcess.Name = "lblProcess";
            // 
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Appearance.Options.UseTextOptions = true;
            this.lblError.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblError.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblError.Name = "lblError";
            // 
            // sbCancel
            // 
            resources.ApplyResources(this.sbCancel, "sbCancel");
            this.sbCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_24;
            this.sbCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbCancel.Name = "sbCancel";
            this.sbCancel.Click += new System.EventHandler(this.sbCancel_Click);
            // 
            // sbBack
            // 
            resources.ApplyResources(this.sbBack, "sbBack");
            this.sbBack.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.back;
            this.sbBack.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.sbBack.Name = "sbBack";
            this.sbBack.Click += new System.EventHandler(this.sbBack_Click);
            // 
            // refreshStatusTimer
            // 
            this.refreshStatusTimer.Interval = 1000;
            this.refreshStatusTimer.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // PaymentProcessing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.sbBack);
            this.Controls.Add(this.sbCancel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblProcess);
            this.Controls.Add(this.pbProcessingPayment);
            this.Controls.Add(this.lblError);
            this.Name = "PaymentProcessing";
            this.Load += new System.EventHandler(this.PaymentProcessing_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbProcessingPayment)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pbProcessingPayment;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblProcess;
        private DevExpress.XtraEditors.LabelControl lblError;
        private DevExpress.XtraEditors.SimpleButton sbCancel;
        private DevExpress.XtraEditors.SimpleButton sbBack;
        private System.Windows.Forms.Timer refreshStatusTimer;
    }
}
