using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Products;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraCharts;
using Galtefen.JSMS.Business.Services.Store;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.CharmSysCloud;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.Charm.Objects;
using CsvHelper.Configuration;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Products.BatchUpdate;
using CsvHelper;


namespace Galtefen.JSMS.Application.Inventory.ProductStatus
{
    partial class ProductCloudForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductCloudForm));
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            checkEdit1 = new CheckEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            progressPanel1 = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButton1
            // 
            resources.ApplyResources(simpleButton1, "simpleButton1");
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Click += simpleButton1_Click;
            // 
            // progressBarControl1
            // 
            resources.ApplyResources(progressBarControl1, "progressBarControl1");
            progressBarControl1.Name = "progressBarControl1";
            progressBarControl1.Properties.AutoHeight = (bool)resources.GetObject("progressBarControl1.Properties.AutoHeight");
            progressBarControl1.Properties.ShowTitle = true;
            // 
            // checkEdit1
            // 
            resources.ApplyResources(checkEdit1, "checkEdit1");
            checkEdit1.Name = "checkEdit1";
            checkEdit1.Properties.Caption = resources.GetString("checkEdit1.Properties.Caption");
            checkEdit1.Properties.DisplayValueChecked = resources.GetString("checkEdit1.Properties.DisplayValueChecked");
            checkEdit1.Properties.DisplayValueGrayed = resources.GetString("checkEdit1.Properties.DisplayValueGrayed");
            checkEdit1.Properties.DisplayValueUnchecked = resources.GetString("checkEdit1.Properties.DisplayValueUnchecked");
            checkEdit1.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("checkEdit1.Properties.GlyphVerticalAlignment");
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // progressPanel1
            // 
            resources.ApplyResources(progressPanel1, "progressPanel1");
            progressPanel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            progressPanel1.Appearance.Options.UseBackColor = true;
            progressPanel1.AppearanceCaption.Font = (System.Drawing.Font)resources.GetObject("resource.Font");
            progressPanel1.AppearanceCaption.Options.UseFont = true;
            progressPanel1.AppearanceDescription.Font = (System.Drawing.Font)resources.GetObject("resource.Font1");
            progressPanel1.AppearanceDescription.Options.UseFont = true;
            progressPanel1.BarAnimationElementThickness = 2;
            progressPanel1.Name = "progressPanel1";
            progressPanel1.ShowCaption = false;
            progressPanel1.ShowDescription = false;
            progressPanel1.ShowToolTips = false;
            // 
            // ProductCloudForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(progressPanel1);
            Controls.Add(labelControl1);
            Controls.Add(simpleButton1);
            Controls.Add(progressBarControl1);
            Controls.Add(checkEdit1);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProductCloudForm";
            ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private CheckEdit checkEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraWaitForm.ProgressPanel progressPanel1;
    }
}
