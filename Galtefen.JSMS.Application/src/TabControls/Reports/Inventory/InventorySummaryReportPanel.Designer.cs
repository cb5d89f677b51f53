using DevExpress.Data.Helpers;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Application.TabControls.SubControls;
using Galtefen.JSMS.Business.Services.Framework.Services;

namespace Galtefen.JSMS.Application.TabControls.Reports.Inventory
{
    public class InventorySummaryReportPanel : DateRangeFilteredReportPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup lcgInventorySummary;
        private SubControls.InventoryList inventoryList1;
        private DevExpress.XtraLayout.LayoutControlItem lciCompleteInventoryReport;
        private SubControls.InventoryCostOfGoods inventoryCostOfGoods1;
        private DevExpress.XtraLayout.LayoutControlItem lciCostOfGoods;

        private SubControls.NegativeInventoryQtys negativeInventoryQtys1;
        private DevExpress.XtraLayout.LayoutControlItem lciNegativeQtyInventory;
        private SubControls.InventoryQtysByLocation inventoryQtysByLocation1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgSummaryBottomPanel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;

        private SubControls.InventoryTopSellingItems inventoryTopSellingItems1;
        private DevExpress.XtraLayout.LayoutControlItem lciTopSoldItems;


        public InventorySummaryReportPanel()
        {
            InitializeComponent();
        }

        public override void refresh()
        {
            if (!_was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_BOTTOM_VISIBLE))
            {
                lcgSummaryBottomPanel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                lcgSummaryBottomPanel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            if (!_was.secCheck(SecDefs.JSMS_REPORTS_GROUPS_INVENTORY_SUMMARY_TOP_VISIBLE))
            {
                lcgInventorySummary.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            else
            {
                lcgInventorySummary.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }


            base.refresh();

            refreshControl(inventoryCostOfGoods1);
            refreshControl(inventoryList1);
            refreshControl(inventoryTopSellingItems1);
            inventoryQtysByLocation1.was = _was;
            inventoryQtysByLocation1.SecurityCheck();
            refreshControl(negativeInventoryQtys1);
            refreshControl(inventoryQtysByLocation1);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InventorySummaryReportPanel));
            this.layoutControl2 = new DevExpress.XtraLayout.LayoutControl();

            this.inventoryQtysByLocation1 = new InventoryQtysByLocation();
            this.negativeInventoryQtys1 = new NegativeInventoryQtys();
            this.inventoryCostOfGoods1 = new InventoryCostOfGoods();
            this.inventoryList1 = new InventoryList();
            this.inventoryTopSellingItems1 = new InventoryTopSellingItems();

            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgInventorySummary = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciCompleteInventoryReport = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCostOfGoods = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTopSoldItems = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgSummaryBottomPanel = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciNegativeQtyInventory = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).BeginInit();
            this.layoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInventorySummary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCompleteInventoryReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCostOfGoods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTopSoldItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSummaryBottomPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNegativeQtyInventory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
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
            resources.ApplyResources(this.layoutControl2, "layoutControl2");
            this.layoutControl2.Controls.Add(this.inventoryQtysByLocation1);
            this.layoutControl2.Controls.Add(this.negativeInventoryQtys1);
            this.layoutControl2.Controls.Add(this.inventoryCostOfGoods1);
            this.layoutControl2.Controls.Add(this.inventoryList1);
            this.layoutControl2.Controls.Add(this.inventoryTopSellingItems1);
            this.layoutControl2.Name = "layoutControl2";
            this.layoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1123, 480, 650, 400);
            this.layoutControl2.Root = this.layoutControlGroup2;
            // 
            // inventoryQtysByLocation1
            // 
            resources.ApplyResources(this.inventoryQtysByLocation1, "inventoryQtysByLocation1");
            this.inventoryQtysByLocation1.manager = null;
            this.inventoryQtysByLocation1.Name = "inventoryQtysByLocation1";
            this.inventoryQtysByLocation1.title = "";
            this.inventoryQtysByLocation1.was = null;
            // 
            // negativeInventoryQtys1
            // 
            resources.ApplyResources(this.negativeInventoryQtys1, "negativeInventoryQtys1");
            this.negativeInventoryQtys1.manager = null;
            this.negativeInventoryQtys1.Name = "negativeInventoryQtys1";
            this.negativeInventoryQtys1.title = "";
            this.negativeInventoryQtys1.was = null;
            // 
            // inventoryCostOfGoods1
            // 
            resources.ApplyResources(this.inventoryCostOfGoods1, "inventoryCostOfGoods1");
            this.inventoryCostOfGoods1.manager = null;
            this.inventoryCostOfGoods1.Name = "inventoryCostOfGoods1";
            this.inventoryCostOfGoods1.title = "";
            this.inventoryCostOfGoods1.was = null;
            // 
            // inventoryList1
            // 
            resources.ApplyResources(this.inventoryList1, "inventoryList1");
            this.inventoryList1.manager = null;
            this.inventoryList1.Name = "inventoryList1";
            this.inventoryList1.title = "";
            this.inventoryList1.was = null;
            // 
            // inventoryTopSellingItems1
            // 
            resources.ApplyResources(this.inventoryTopSellingItems1, "inventoryTopSellingItems1");
            this.inventoryTopSellingItems1.manager = null;
            this.inventoryTopSellingItems1.Name = "inventoryTopSellingItems1";
            this.inventoryTopSellingItems1.title = "";
            this.inventoryTopSellingItems1.was = null;

            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgInventorySummary,
            this.lcgSummaryBottomPanel});
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(1076, 684);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lcgInventorySummary
            // 
            resources.ApplyResources(this.lcgInventorySummary, "lcgInventorySummary");
            this.lcgInventorySummary.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("lcgInventorySummary.AppearanceGroup.Font")));
            this.lcgInventorySummary.AppearanceGroup.Options.UseFont = true;
            this.lcgInventorySummary.ExpandButtonVisible = true;
            this.lcgInventorySummary.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciCompleteInventoryReport,
            this.lciCostOfGoods,
            this.lciTopSoldItems});
            this.lcgInventorySummary.Location = new System.Drawing.Point(0, 0);
            this.lcgInventorySummary.Name = "lcgInventorySummary";
            this.lcgInventorySummary.Size = new System.Drawing.Size(1056, 299);
            // 
            // lciCompleteInventoryReport
            // 
            resources.ApplyResources(this.lciCompleteInventoryReport, "lciCompleteInventoryReport");
            this.lciCompleteInventoryReport.Control = this.inventoryList1;
            this.lciCompleteInventoryReport.Location = new System.Drawing.Point(350, 0);
            this.lciCompleteInventoryReport.MaxSize = new System.Drawing.Size(336, 0);
            this.lciCompleteInventoryReport.MinSize = new System.Drawing.Size(336, 5);
            this.lciCompleteInventoryReport.Name = "lciCompleteInventoryReport";
            this.lciCompleteInventoryReport.Size = new System.Drawing.Size(336, 254);
            this.lciCompleteInventoryReport.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCompleteInventoryReport.TextSize = new System.Drawing.Size(0, 0);
            this.lciCompleteInventoryReport.TextVisible = false;
            // 
            // lciCostOfGoods
            // 
            resources.ApplyResources(this.lciCostOfGoods, "lciCostOfGoods");
            this.lciCostOfGoods.Control = this.inventoryCostOfGoods1;
            this.lciCostOfGoods.Location = new System.Drawing.Point(0, 0);
            this.lciCostOfGoods.MaxSize = new System.Drawing.Size(350, 0);
            this.lciCostOfGoods.MinSize = new System.Drawing.Size(350, 5);
            this.lciCostOfGoods.Name = "lciCostOfGoods";
            this.lciCostOfGoods.Size = new System.Drawing.Size(350, 254);
            this.lciCostOfGoods.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCostOfGoods.TextSize = new System.Drawing.Size(0, 0);
            this.lciCostOfGoods.TextVisible = false;
            // 
            // lciTopSoldItems
            // 
            resources.ApplyResources(this.lciTopSoldItems, "lciTopSoldItems");
            this.lciTopSoldItems.Control = this.inventoryTopSellingItems1;
            this.lciTopSoldItems.Location = new System.Drawing.Point(686, 0);
            this.lciTopSoldItems.Name = "lciTopSoldItems";
            this.lciTopSoldItems.Size = new System.Drawing.Size(346, 254);
            this.lciTopSoldItems.TextSize = new System.Drawing.Size(0, 0);
            this.lciTopSoldItems.TextVisible = false;
            // 
            // lcgSummaryBottomPanel
            // 
            resources.ApplyResources(this.lcgSummaryBottomPanel, "lcgSummaryBottomPanel");
            this.lcgSummaryBottomPanel.AppearanceGroup.Font = ((System.Drawing.Font)(resources.GetObject("lcgSummaryBottomPanel.AppearanceGroup.Font")));
            this.lcgSummaryBottomPanel.AppearanceGroup.Options.UseFont = true;
            this.lcgSummaryBottomPanel.ExpandButtonVisible = true;
            this.lcgSummaryBottomPanel.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciNegativeQtyInventory,
            this.layoutControlItem3});
            this.lcgSummaryBottomPanel.Location = new System.Drawing.Point(0, 299);
            this.lcgSummaryBottomPanel.Name = "lcgSummaryBottomPanel";
            this.lcgSummaryBottomPanel.Size = new System.Drawing.Size(1056, 365);
            // 
            // lciNegativeQtyInventory
            // 
            resources.ApplyResources(this.lciNegativeQtyInventory, "lciNegativeQtyInventory");
            this.lciNegativeQtyInventory.Control = this.negativeInventoryQtys1;
            this.lciNegativeQtyInventory.Location = new System.Drawing.Point(0, 0);
            this.lciNegativeQtyInventory.Name = "lciNegativeQtyInventory";
            this.lciNegativeQtyInventory.Size = new System.Drawing.Size(506, 320);
            this.lciNegativeQtyInventory.TextSize = new System.Drawing.Size(0, 0);
            this.lciNegativeQtyInventory.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Control = this.inventoryQtysByLocation1;
            this.layoutControlItem3.Location = new System.Drawing.Point(506, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(526, 320);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;

            // 
            // InventorySummaryReportPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl2);
            this.Name = "InventorySummaryReportPanel";
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.layoutControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl2)).EndInit();
            this.layoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgInventorySummary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCompleteInventoryReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCostOfGoods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTopSoldItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgSummaryBottomPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNegativeQtyInventory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
