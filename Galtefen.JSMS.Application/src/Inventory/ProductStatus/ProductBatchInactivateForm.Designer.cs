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
    partial class ProductBatchInactivateForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductBatchInactivateForm));
            checkEdit1 = new CheckEdit();
            progressBarControl1 = new DevExpress.XtraEditors.ProgressBarControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).BeginInit();
            SuspendLayout();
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
            // progressBarControl1
            // 
            resources.ApplyResources(progressBarControl1, "progressBarControl1");
            progressBarControl1.Name = "progressBarControl1";
            progressBarControl1.Properties.AutoHeight = (bool)resources.GetObject("progressBarControl1.Properties.AutoHeight");
            // 
            // labelControl1
            // 
            resources.ApplyResources(labelControl1, "labelControl1");
            labelControl1.Name = "labelControl1";
            // 
            // simpleButton1
            // 
            resources.ApplyResources(simpleButton1, "simpleButton1");
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Click += simpleButton1_Click;
            // 
            // ProductBatchInactivateForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(simpleButton1);
            Controls.Add(labelControl1);
            Controls.Add(progressBarControl1);
            Controls.Add(checkEdit1);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProductBatchInactivateForm";
            ((System.ComponentModel.ISupportInitialize)checkEdit1.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)progressBarControl1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private CheckEdit checkEdit1;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
    }
}
