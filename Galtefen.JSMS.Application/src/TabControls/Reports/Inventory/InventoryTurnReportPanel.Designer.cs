using DevExpress.Data.Helpers;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Business.Services.Framework.Services;

namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    public class InventoryTurnReportPanel : DateRangeFilteredReportPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgInventoryTurn;
        private SubControls.InventoryTurnReport inventoryTurnReport1;
        private DevExpress.XtraLayout.LayoutControlItem lciInventoryTurn;

        public InventoryTurnReportPanel()
        {
            InitializeComponent();
        }

        public override void refresh()
        {
            base.refresh();

            refreshControl(inventoryTurnReport1);
            inventoryTurnReport1.was = _was;
            inventoryTurnReport1.SecurityCheck();
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventoryTurnReportPanel));
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();
            this.inventoryTurnReport1 = new InventoryTurnReport();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgInventoryTurn = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciInventoryTurn = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInventoryTurn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInventoryTurn)).BeginInit();
            this.SuspendLayout();
            // 
            // rptDateSelection1
            // 
            resources.ApplyResources(this.rptDateSelection1, "rptDateSelection1");
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            // 
            // layoutControl2
            // 
            this.layoutControl2.Controls.Add(this.inventoryTurnReport1);
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(878, 480, 650, 400);
            this.layoutControl2.Root = this.layoutControlGroup2;
            // 
            // inventoryTurnReport1
            // 
            resources.ApplyResources(this.inventoryTurnReport1, "inventoryTurnReport1");
            this.inventoryTurnReport1.manager = null;
            this.inventoryTurnReport1.Name = "inventoryTurnReport1";
            this.inventoryTurnReport1.title = "";
            this.inventoryTurnReport1.was = null;
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgInventoryTurn});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1076, 684);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lcgInventoryTurn
            // 
            this.lcgInventoryTurn.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("lcgInventoryTurn.AppearanceGroup.Font")));
            this.lcgInventoryTurn.AppearanceGroup.Options.UseFont = true;
            resources.ApplyResources(this.lcgInventoryTurn, "lcgInventoryTurn");
            this.lcgInventoryTurn.ExpandButtonVisible = true;
            this.lcgInventoryTurn.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciInventoryTurn});
            this.lcgInventoryTurn.Location = new System.Drawing.Point(0, 0);
            this.lcgInventoryTurn.Name = "lcgInventoryTurn";
            this.lcgInventoryTurn.Size = new System.Drawing.Size(1056, 664);
            // 
            // lciInventoryTurn
            // 
            this.lciInventoryTurn.Control = this.inventoryTurnReport1;
            resources.ApplyResources(this.lciInventoryTurn, "lciInventoryTurn");
            this.lciInventoryTurn.Location = new System.Drawing.Point(0, 0);
            this.lciInventoryTurn.Name = "lciInventoryTurn";
            this.lciInventoryTurn.Size = new System.Drawing.Size(1032, 616);
            this.lciInventoryTurn.TextSize = new System.Drawing.Size(0, 0);
            this.lciInventoryTurn.TextVisible = false;

            // 
            // InventoryTurnReportPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Name = "InventoryTurnReportPanel";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.layoutControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInventoryTurn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInventoryTurn)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
