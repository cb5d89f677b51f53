namespace Galtefen.JSMS.Application.Inventory.InventoryRun {
    partial class DailyTaskSettings {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DailyTaskSettings));
            this.ckAlwaysInclude = new DevExpress.XtraEditors.CheckEdit();
            this.txtNumToInclude = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ckAlwaysInclude.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumToInclude.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckAlwaysInclude
            // 
            resources.ApplyResources(this.ckAlwaysInclude, "ckAlwaysInclude");
            this.ckAlwaysInclude.Name = "ckAlwaysInclude";
            this.ckAlwaysInclude.Properties.Appearance.Options.UseTextOptions = true;
            this.ckAlwaysInclude.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.ckAlwaysInclude.Properties.Caption = resources.GetString("ckAlwaysInclude.Properties.Caption");
            this.ckAlwaysInclude.Properties.DisplayValueChecked = resources.GetString("ckAlwaysInclude.Properties.DisplayValueChecked");
            this.ckAlwaysInclude.Properties.DisplayValueGrayed = resources.GetString("ckAlwaysInclude.Properties.DisplayValueGrayed");
            this.ckAlwaysInclude.Properties.DisplayValueUnchecked = resources.GetString("ckAlwaysInclude.Properties.DisplayValueUnchecked");
            this.ckAlwaysInclude.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckAlwaysInclude.Properties.GlyphVerticalAlignment")));
            // 
            // txtNumToInclude
            // 
            resources.ApplyResources(this.txtNumToInclude, "txtNumToInclude");
            this.txtNumToInclude.Name = "txtNumToInclude";
            this.txtNumToInclude.Properties.EditFormat.FormatString = "n0";
            this.txtNumToInclude.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNumToInclude.Properties.Mask.EditMask = resources.GetString("txtNumToInclude.Properties.Mask.EditMask");
            this.txtNumToInclude.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNumToInclude.Properties.Mask.MaskType")));
            this.txtNumToInclude.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNumToInclude.Properties.Mask.UseMaskAsDisplayFormat")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.AllowHtmlString = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Accept_16;
            this.btnOk.Name = "btnOk";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // DailyTaskSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtNumToInclude);
            this.Controls.Add(this.ckAlwaysInclude);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DailyTaskSettings";
            this.Load += new System.EventHandler(this.DailyRunSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ckAlwaysInclude.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNumToInclude.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckAlwaysInclude;
        private DevExpress.XtraEditors.TextEdit txtNumToInclude;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

    }
}
