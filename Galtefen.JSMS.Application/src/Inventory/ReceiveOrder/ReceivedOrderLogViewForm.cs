/*
 * Shows one received order's inventory log entries in a read-only grid. The constructor wraps each
 * log of the order in an InventoryLogModel, sorts them by creation date and binds them to the grid
 * through a binding source. InitializeComponent sets up the grid's columns and row styling.
 */
namespace Galtefen.JSMS.Application.Inventory.ReceiveOrder
{
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraTab;
    using Galtefen.JSMS.Business.Model;
    using Galtefen.Charm.Objects;
    using System;
    using System.Linq;

    public class ReceivedOrderLogViewForm : XtraForm
    {
        private System.ComponentModel.IContainer components;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage2;
        private System.Windows.Forms.BindingSource bindingSource1;
        private GridControl gcInventoryLog;
        private GridView gridView1;
        private GridColumn colSaved;
        private GridColumn colPosted;
        private GridColumn colCreatedDate;
        private GridColumn colStyleNumber;
        private GridColumn colLocation;
        private GridColumn colQtyOnHand;
        private GridColumn colQtyOnHandR;
        private GridColumn colQtyOnOrder;
        private GridColumn colQtyOnOrderR;

        public ReceivedOrderLogViewForm(ReceivedOrder ro)
        {
            this.InitializeComponent();
            // Rows appear oldest first.
            var logs = ro.inventoryLogs.Select(r => new InventoryLogModel(r)).OrderBy(o => o.CreatedDate);

            this.bindingSource1.DataSource = logs;
            this.gcInventoryLog.DataSource = this.bindingSource1;
        }

        private void ReceivedOrderLogViewForm_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // When disposing is false, only base cleanup runs and the container is left alone.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. A format condition on colPosted greys out whole rows whose Posted
        /// value is false. The view is not editable, and grouping is turned off.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReceivedOrderLogViewForm));
            var gridLevelNode1 = new GridLevelNode();
            var styleFormatCondition1 = new StyleFormatCondition();
            this.colPosted = new GridColumn();
            this.xtraTabControl1 = new XtraTabControl();
            this.xtraTabPage2 = new XtraTabPage();
            this.gcInventoryLog = new GridControl();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gridView1 = new GridView();
            this.colSaved = new GridColumn();
            this.colCreatedDate = new GridColumn();
            this.colStyleNumber = new GridColumn();
            this.colLocation = new GridColumn();
            this.colQtyOnHand = new GridColumn();
            this.colQtyOnHandR = new GridColumn();
            this.colQtyOnOrder = new GridColumn();
            this.colQtyOnOrderR = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)this.xtraTabControl1).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gcInventoryLog).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView1).BeginInit();
            this.SuspendLayout();
            // 
            // colPosted
            // 
            resources.ApplyResources(this.colPosted, "colPosted");
            this.colPosted.FieldName = "Posted";
            this.colPosted.MaxWidth = 50;
            this.colPosted.Name = "colPosted";
            this.colPosted.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // xtraTabControl1
            // 
            resources.ApplyResources(this.xtraTabControl1, "xtraTabControl1");
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage2;
            this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] { this.xtraTabPage2 });
            // 
            // xtraTabPage2
            // 
            resources.ApplyResources(this.xtraTabPage2, "xtraTabPage2");
            this.xtraTabPage2.Controls.Add(this.gcInventoryLog);
            this.xtraTabPage2.Name = "xtraTabPage2";
            // 
            // gcInventoryLog
            // 
            resources.ApplyResources(this.gcInventoryLog, "gcInventoryLog");
            this.gcInventoryLog.DataSource = this.bindingSource1;
            this.gcInventoryLog.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcInventoryLog.EmbeddedNavigator.AccessibleDescription");
            this.gcInventoryLog.EmbeddedNavigator.AccessibleName = resources.GetString("gcInventoryLog.EmbeddedNavigator.AccessibleName");
            this.gcInventoryLog.EmbeddedNavigator.AllowHtmlTextInToolTip = (DefaultBoolean)resources.GetObject("gcInventoryLog.EmbeddedNavigator.AllowHtmlTextInToolTip");
            this.gcInventoryLog.EmbeddedNavigator.Anchor = (System.Windows.Forms.AnchorStyles)resources.GetObject("gcInventoryLog.EmbeddedNavigator.Anchor");
            this.gcInventoryLog.EmbeddedNavigator.BackgroundImage = (System.Drawing.Image)resources.GetObject("gcInventoryLog.EmbeddedNavigator.BackgroundImage");
            this.gcInventoryLog.EmbeddedNavigator.BackgroundImageLayout = (System.Windows.Forms.ImageLayout)resources.GetObject("gcInventoryLog.EmbeddedNavigator.BackgroundImageLayout");
            this.gcInventoryLog.EmbeddedNavigator.ImeMode = (System.Windows.Forms.ImeMode)resources.GetObject("gcInventoryLog.EmbeddedNavigator.ImeMode");
            this.gcInventoryLog.EmbeddedNavigator.MaximumSize = (System.Drawing.Size)resources.GetObject("gcInventoryLog.EmbeddedNavigator.MaximumSize");
            this.gcInventoryLog.EmbeddedNavigator.TextLocation = (NavigatorButtonsTextLocation)resources.GetObject("gcInventoryLog.EmbeddedNavigator.TextLocation");
            this.gcInventoryLog.EmbeddedNavigator.ToolTip = resources.GetString("gcInventoryLog.EmbeddedNavigator.ToolTip");
            this.gcInventoryLog.EmbeddedNavigator.ToolTipIconType = (ToolTipIconType)resources.GetObject("gcInventoryLog.EmbeddedNavigator.ToolTipIconType");
            this.gcInventoryLog.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcInventoryLog.EmbeddedNavigator.ToolTipTitle");
            gridLevelNode1.RelationName = "Level1";
            this.gcInventoryLog.LevelTree.Nodes.AddRange(new GridLevelNode[] { gridLevelNode1 });
            this.gcInventoryLog.MainView = this.gridView1;
            this.gcInventoryLog.Name = "gcInventoryLog";
            this.gcInventoryLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
            // 
            // bindingSource1
            // 
            this.bindingSource1.AllowNew = false;
            // 
            // gridView1
            // 
            resources.ApplyResources(this.gridView1, "gridView1");
            this.gridView1.Columns.AddRange(new GridColumn[] {
                this.colSaved,
                this.colPosted,
                this.colCreatedDate,
                this.colStyleNumber,
                this.colLocation,
                this.colQtyOnHand,
                this.colQtyOnHandR,
                this.colQtyOnOrder,
                this.colQtyOnOrderR });
            this.gridView1.FocusRectStyle = DrawFocusRectStyle.RowFullFocus;
            styleFormatCondition1.Appearance.ForeColor = System.Drawing.Color.Silver;
            styleFormatCondition1.Appearance.Options.UseForeColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colPosted;
            styleFormatCondition1.Condition = FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = false;
            this.gridView1.FormatConditions.AddRange(new StyleFormatCondition[] { styleFormatCondition1 });
            this.gridView1.GridControl = this.gcInventoryLog;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colSaved
            // 
            resources.ApplyResources(this.colSaved, "colSaved");
            this.colSaved.FieldName = "Saved";
            this.colSaved.MaxWidth = 50;
            this.colSaved.Name = "colSaved";
            this.colSaved.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // colCreatedDate
            // 
            resources.ApplyResources(this.colCreatedDate, "colCreatedDate");
            this.colCreatedDate.DisplayFormat.FormatString = "g";
            this.colCreatedDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.colCreatedDate.FieldName = "CreatedDate";
            this.colCreatedDate.MaxWidth = 110;
            this.colCreatedDate.MinWidth = 110;
            this.colCreatedDate.Name = "colCreatedDate";
            this.colCreatedDate.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // colStyleNumber
            // 
            resources.ApplyResources(this.colStyleNumber, "colStyleNumber");
            this.colStyleNumber.FieldName = "StyleNumber";
            this.colStyleNumber.MaxWidth = 120;
            this.colStyleNumber.Name = "colStyleNumber";
            this.colStyleNumber.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // colLocation
            // 
            resources.ApplyResources(this.colLocation, "colLocation");
            this.colLocation.FieldName = "Location";
            this.colLocation.Name = "colLocation";
            this.colLocation.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // colQtyOnHand
            // 
            resources.ApplyResources(this.colQtyOnHand, "colQtyOnHand");
            this.colQtyOnHand.FieldName = "QtyOnHand";
            this.colQtyOnHand.MaxWidth = 90;
            this.colQtyOnHand.MinWidth = 90;
            this.colQtyOnHand.Name = "colQtyOnHand";
            this.colQtyOnHand.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // colQtyOnHandR
            // 
            resources.ApplyResources(this.colQtyOnHandR, "colQtyOnHandR");
            this.colQtyOnHandR.FieldName = "QtyOnHandR";
            this.colQtyOnHandR.MaxWidth = 90;
            this.colQtyOnHandR.MinWidth = 90;
            this.colQtyOnHandR.Name = "colQtyOnHandR";
            this.colQtyOnHandR.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // colQtyOnOrder
            // 
            resources.ApplyResources(this.colQtyOnOrder, "colQtyOnOrder");
            this.colQtyOnOrder.FieldName = "QtyOnOrder";
            this.colQtyOnOrder.MaxWidth = 90;
            this.colQtyOnOrder.MinWidth = 90;
            this.colQtyOnOrder.Name = "colQtyOnOrder";
            this.colQtyOnOrder.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // colQtyOnOrderR
            // 
            resources.ApplyResources(this.colQtyOnOrderR, "colQtyOnOrderR");
            this.colQtyOnOrderR.FieldName = "QtyOnOrderR";
            this.colQtyOnOrderR.MaxWidth = 90;
            this.colQtyOnOrderR.MinWidth = 90;
            this.colQtyOnOrderR.Name = "colQtyOnOrderR";
            this.colQtyOnOrderR.Summary.AddRange(new GridSummaryItem[] { new GridColumnSummaryItem() });
            // 
            // ReceivedOrderLogViewForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReceivedOrderLogViewForm";
            this.ShowIcon = false;
            this.Load += new EventHandler(this.ReceivedOrderLogViewForm_Load);
            ((System.ComponentModel.ISupportInitialize)this.xtraTabControl1).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gcInventoryLog).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bindingSource1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
