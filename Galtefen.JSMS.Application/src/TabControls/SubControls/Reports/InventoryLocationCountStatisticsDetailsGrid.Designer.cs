namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    partial class InventoryLocationCountStatisticsDetailsGrid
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Galtefen.JSMS.Application.TabControls.SubControls.Reports.InventoryLocationCountStatisticsDetailsGrid));
            this.lblLocation = new DevExpress.XtraEditors.LabelControl();
            this.lblQty = new DevExpress.XtraEditors.LabelControl();
            this.tblTotal = new DevExpress.XtraEditors.LabelControl();
            this.lblAssigned = new DevExpress.XtraEditors.LabelControl();
            this.lblPending = new DevExpress.XtraEditors.LabelControl();
            this.lblLocationValue = new DevExpress.XtraEditors.LabelControl();
            this.lblQtyValue = new DevExpress.XtraEditors.LabelControl();
            this.lblTotalValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl1 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl2 = new DevExpress.XtraEditors.SeparatorControl();
            this.separatorControl3 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl4 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.separatorControl5 = new DevExpress.XtraEditors.SeparatorControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.lblLt15AssingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLt30AssingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLt60AssingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLt90AssingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblGte90AssingValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.productLocationCountStatBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblLt15PendingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLt30PendingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLt60PendingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblLt90PendingValue = new DevExpress.XtraEditors.LabelControl();
            this.lblGte90PendingValue = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productLocationCountStatBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // lblLocation
            // 
            resources.ApplyResources(this.lblLocation, "lblLocation");
            this.lblLocation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblLocation.Appearance.Font")));
            this.lblLocation.Appearance.Options.UseFont = true;
            this.lblLocation.Name = "lblLocation";
            // 
            // lblQty
            // 
            resources.ApplyResources(this.lblQty, "lblQty");
            this.lblQty.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblQty.Appearance.Font")));
            this.lblQty.Appearance.Options.UseFont = true;
            this.lblQty.Name = "lblQty";
            // 
            // tblTotal
            // 
            resources.ApplyResources(this.tblTotal, "tblTotal");
            this.tblTotal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("tblTotal.Appearance.Font")));
            this.tblTotal.Appearance.Options.UseFont = true;
            this.tblTotal.Name = "tblTotal";
            // 
            // lblAssigned
            // 
            resources.ApplyResources(this.lblAssigned, "lblAssigned");
            this.lblAssigned.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblAssigned.Appearance.Font")));
            this.lblAssigned.Appearance.Options.UseFont = true;
            this.lblAssigned.Name = "lblAssigned";
            // 
            // lblPending
            // 
            resources.ApplyResources(this.lblPending, "lblPending");
            this.lblPending.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPending.Appearance.Font")));
            this.lblPending.Appearance.Options.UseFont = true;
            this.lblPending.Name = "lblPending";
            // 
            // lblLocationValue
            // 
            resources.ApplyResources(this.lblLocationValue, "lblLocationValue");
            this.lblLocationValue.Name = "lblLocationValue";
            // 
            // lblQtyValue
            // 
            resources.ApplyResources(this.lblQtyValue, "lblQtyValue");
            this.lblQtyValue.Name = "lblQtyValue";
            // 
            // lblTotalValue
            // 
            resources.ApplyResources(this.lblTotalValue, "lblTotalValue");
            this.lblTotalValue.Appearance.Options.UseTextOptions = true;
            this.lblTotalValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTotalValue.Name = "lblTotalValue";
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
            // separatorControl1
            // 
            resources.ApplyResources(this.separatorControl1, "separatorControl1");
            this.separatorControl1.Name = "separatorControl1";
            // 
            // separatorControl2
            // 
            resources.ApplyResources(this.separatorControl2, "separatorControl2");
            this.separatorControl2.Name = "separatorControl2";
            // 
            // separatorControl3
            // 
            resources.ApplyResources(this.separatorControl3, "separatorControl3");
            this.separatorControl3.Name = "separatorControl3";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // separatorControl4
            // 
            resources.ApplyResources(this.separatorControl4, "separatorControl4");
            this.separatorControl4.Name = "separatorControl4";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // separatorControl5
            // 
            resources.ApplyResources(this.separatorControl5, "separatorControl5");
            this.separatorControl5.Name = "separatorControl5";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // lblLt15AssingValue
            // 
            resources.ApplyResources(this.lblLt15AssingValue, "lblLt15AssingValue");
            this.lblLt15AssingValue.Name = "lblLt15AssingValue";
            // 
            // lblLt30AssingValue
            // 
            resources.ApplyResources(this.lblLt30AssingValue, "lblLt30AssingValue");
            this.lblLt30AssingValue.Name = "lblLt30AssingValue";
            // 
            // lblLt60AssingValue
            // 
            resources.ApplyResources(this.lblLt60AssingValue, "lblLt60AssingValue");
            this.lblLt60AssingValue.Name = "lblLt60AssingValue";
            // 
            // lblLt90AssingValue
            // 
            resources.ApplyResources(this.lblLt90AssingValue, "lblLt90AssingValue");
            this.lblLt90AssingValue.Name = "lblLt90AssingValue";
            // 
            // lblGte90AssingValue
            // 
            resources.ApplyResources(this.lblGte90AssingValue, "lblGte90AssingValue");
            this.lblGte90AssingValue.Name = "lblGte90AssingValue";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // productLocationCountStatBindingSource
            // 
            this.productLocationCountStatBindingSource.DataSource = typeof(Galtefen.JSMS.Business.DataAccess.Reports.Inventory.ProductLocationCountStat);
            // 
            // lblLt15PendingValue
            // 
            resources.ApplyResources(this.lblLt15PendingValue, "lblLt15PendingValue");
            this.lblLt15PendingValue.Name = "lblLt15PendingValue";
            // 
            // lblLt30PendingValue
            // 
            resources.ApplyResources(this.lblLt30PendingValue, "lblLt30PendingValue");
            this.lblLt30PendingValue.Name = "lblLt30PendingValue";
            // 
            // lblLt60PendingValue
            // 
            resources.ApplyResources(this.lblLt60PendingValue, "lblLt60PendingValue");
            this.lblLt60PendingValue.Name = "lblLt60PendingValue";
            // 
            // lblLt90PendingValue
            // 
            resources.ApplyResources(this.lblLt90PendingValue, "lblLt90PendingValue");
            this.lblLt90PendingValue.Name = "lblLt90PendingValue";
            // 
            // lblGte90PendingValue
            // 
            resources.ApplyResources(this.lblGte90PendingValue, "lblGte90PendingValue");
            this.lblGte90PendingValue.Name = "lblGte90PendingValue";
            // 
            // InventoryLocationCountStatisticsDetailsGrid
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblGte90PendingValue);
            this.Controls.Add(this.lblLt90PendingValue);
            this.Controls.Add(this.lblLt60PendingValue);
            this.Controls.Add(this.lblLt30PendingValue);
            this.Controls.Add(this.lblLt15PendingValue);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.lblGte90AssingValue);
            this.Controls.Add(this.lblLt90AssingValue);
            this.Controls.Add(this.lblLt60AssingValue);
            this.Controls.Add(this.lblLt30AssingValue);
            this.Controls.Add(this.lblLt15AssingValue);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.separatorControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.separatorControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.separatorControl3);
            this.Controls.Add(this.separatorControl2);
            this.Controls.Add(this.separatorControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblTotalValue);
            this.Controls.Add(this.lblQtyValue);
            this.Controls.Add(this.lblLocationValue);
            this.Controls.Add(this.lblPending);
            this.Controls.Add(this.lblAssigned);
            this.Controls.Add(this.tblTotal);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.lblLocation);
            this.IconOptions.ColorizeInactiveIcon = DevExpress.Utils.DefaultBoolean.False;
            this.IconOptions.ShowIcon = false;
            this.IconOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.Name = "InventoryLocationCountStatisticsDetailsGrid";
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.separatorControl5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productLocationCountStatBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.BindingSource productLocationCountStatBindingSource;
        private DevExpress.XtraEditors.LabelControl lblLocation;
        private DevExpress.XtraEditors.LabelControl lblQty;
        private DevExpress.XtraEditors.LabelControl tblTotal;
        private DevExpress.XtraEditors.LabelControl lblAssigned;
        private DevExpress.XtraEditors.LabelControl lblPending;
        private DevExpress.XtraEditors.LabelControl lblLocationValue;
        private DevExpress.XtraEditors.LabelControl lblQtyValue;
        private DevExpress.XtraEditors.LabelControl lblTotalValue;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SeparatorControl separatorControl1;
        private DevExpress.XtraEditors.SeparatorControl separatorControl2;
        private DevExpress.XtraEditors.SeparatorControl separatorControl3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SeparatorControl separatorControl4;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SeparatorControl separatorControl5;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl lblLt15AssingValue;
        private DevExpress.XtraEditors.LabelControl lblLt30AssingValue;
        private DevExpress.XtraEditors.LabelControl lblLt60AssingValue;
        private DevExpress.XtraEditors.LabelControl lblLt90AssingValue;
        private DevExpress.XtraEditors.LabelControl lblGte90AssingValue;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblLt15PendingValue;
        private DevExpress.XtraEditors.LabelControl lblLt30PendingValue;
        private DevExpress.XtraEditors.LabelControl lblLt60PendingValue;
        private DevExpress.XtraEditors.LabelControl lblLt90PendingValue;
        private DevExpress.XtraEditors.LabelControl lblGte90PendingValue;
    }
}
