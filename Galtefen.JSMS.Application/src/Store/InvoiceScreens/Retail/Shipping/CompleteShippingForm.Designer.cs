namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Shipping
{
    partial class CompleteShippingForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompleteShippingForm));
            this.btnFinish = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtTrackingNumber = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.leShippingCarrier = new DevExpress.XtraEditors.LookUpEdit();
            this.xpShippingCarrier = new DevExpress.Xpo.XPCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txtTrackingNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leShippingCarrier.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpShippingCarrier)).BeginInit();
            this.SuspendLayout();
            // 
            // btnFinish
            // 
            resources.ApplyResources(this.btnFinish, "btnFinish");
            this.btnFinish.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnFinish.Appearance.Font")));
            this.btnFinish.Appearance.FontSizeDelta = ((int)(resources.GetObject("btnFinish.Appearance.FontSizeDelta")));
            this.btnFinish.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("btnFinish.Appearance.FontStyleDelta")));
            this.btnFinish.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("btnFinish.Appearance.GradientMode")));
            this.btnFinish.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("btnFinish.Appearance.Image")));
            this.btnFinish.Appearance.Options.UseFont = true;
            this.btnFinish.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_24;
            this.btnFinish.ImageOptions.ImageIndex = ((int)(resources.GetObject("btnFinish.ImageOptions.ImageIndex")));
            this.btnFinish.Name = "btnFinish";
            this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // txtTrackingNumber
            // 
            resources.ApplyResources(this.txtTrackingNumber, "txtTrackingNumber");
            this.txtTrackingNumber.Name = "txtTrackingNumber";
            this.txtTrackingNumber.Properties.AccessibleDescription = resources.GetString("txtTrackingNumber.Properties.AccessibleDescription");
            this.txtTrackingNumber.Properties.AccessibleName = resources.GetString("txtTrackingNumber.Properties.AccessibleName");
            this.txtTrackingNumber.Properties.AutoHeight = ((bool)(resources.GetObject("txtTrackingNumber.Properties.AutoHeight")));
            this.txtTrackingNumber.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtTrackingNumber.Properties.Mask.AutoComplete")));
            this.txtTrackingNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtTrackingNumber.Properties.Mask.BeepOnError")));
            this.txtTrackingNumber.Properties.Mask.EditMask = resources.GetString("txtTrackingNumber.Properties.Mask.EditMask");
            this.txtTrackingNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtTrackingNumber.Properties.Mask.IgnoreMaskBlank")));
            this.txtTrackingNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtTrackingNumber.Properties.Mask.MaskType")));
            this.txtTrackingNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtTrackingNumber.Properties.Mask.PlaceHolder")));
            this.txtTrackingNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtTrackingNumber.Properties.Mask.SaveLiteral")));
            this.txtTrackingNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtTrackingNumber.Properties.Mask.ShowPlaceHolders")));
            this.txtTrackingNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTrackingNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTrackingNumber.Properties.NullValuePrompt = resources.GetString("txtTrackingNumber.Properties.NullValuePrompt");
            this.txtTrackingNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtTrackingNumber.Properties.NullValuePromptShowForEmptyValue")));
            this.txtTrackingNumber.Validating += new System.ComponentModel.CancelEventHandler(this.txtTrackingNumber_Validating);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // leShippingCarrier
            // 
            resources.ApplyResources(this.leShippingCarrier, "leShippingCarrier");
            this.leShippingCarrier.Name = "leShippingCarrier";
            this.leShippingCarrier.Properties.AccessibleDescription = resources.GetString("leShippingCarrier.Properties.AccessibleDescription");
            this.leShippingCarrier.Properties.AccessibleName = resources.GetString("leShippingCarrier.Properties.AccessibleName");
            this.leShippingCarrier.Properties.AutoHeight = ((bool)(resources.GetObject("leShippingCarrier.Properties.AutoHeight")));
            this.leShippingCarrier.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leShippingCarrier.Properties.Buttons"))))});
            this.leShippingCarrier.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leShippingCarrier.Properties.Columns"), resources.GetString("leShippingCarrier.Properties.Columns1"), ((int)(resources.GetObject("leShippingCarrier.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leShippingCarrier.Properties.Columns3"))), resources.GetString("leShippingCarrier.Properties.Columns4"), ((bool)(resources.GetObject("leShippingCarrier.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leShippingCarrier.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leShippingCarrier.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("leShippingCarrier.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leShippingCarrier.Properties.Columns9"), resources.GetString("leShippingCarrier.Properties.Columns10"), ((int)(resources.GetObject("leShippingCarrier.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("leShippingCarrier.Properties.Columns12"))), resources.GetString("leShippingCarrier.Properties.Columns13"), ((bool)(resources.GetObject("leShippingCarrier.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("leShippingCarrier.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("leShippingCarrier.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("leShippingCarrier.Properties.Columns17"))))});
            this.leShippingCarrier.Properties.DataSource = this.xpShippingCarrier;
            this.leShippingCarrier.Properties.DisplayMember = "description";
            this.leShippingCarrier.Properties.NullText = resources.GetString("leShippingCarrier.Properties.NullText");
            this.leShippingCarrier.Properties.NullValuePrompt = resources.GetString("leShippingCarrier.Properties.NullValuePrompt");
            this.leShippingCarrier.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leShippingCarrier.Properties.NullValuePromptShowForEmptyValue")));
            this.leShippingCarrier.Properties.ValueMember = "id";
            // 
            // xpShippingCarrier
            // 
            this.xpShippingCarrier.LoadingEnabled = false;
            this.xpShippingCarrier.ObjectType = typeof(Galtefen.JSMS.Business.Model.ShippingCarrierType);
            // 
            // CompleteShippingForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.leShippingCarrier);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtTrackingNumber);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.btnFinish);
            this.Name = "CompleteShippingForm";
            ((System.ComponentModel.ISupportInitialize)(this.txtTrackingNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leShippingCarrier.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpShippingCarrier)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton btnFinish;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtTrackingNumber;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LookUpEdit leShippingCarrier;
        private DevExpress.Xpo.XPCollection xpShippingCarrier;
    }
}
