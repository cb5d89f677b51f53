namespace Galtefen.JSMS.Application.Inventory.InventoryDiscrepancies
{
    partial class InventoryDiscrepanciesForm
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

        private static DevExpress.XtraGrid.Columns.GridColumn Column(string fieldName, string caption, int width)
        {
            var column = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName, Width = width, Visible = true };
            column.OptionsColumn.AllowEdit = false;
            return column;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl { Name = "pnlTop", Dock = System.Windows.Forms.DockStyle.Top, Height = 76 };
            this.lblAudit = new DevExpress.XtraEditors.LabelControl { Name = "lblAudit", Text = "Audit", Location = new System.Drawing.Point(8, 12) };
            this.lkAudit = new DevExpress.XtraEditors.LookUpEdit { Name = "lkAudit", Location = new System.Drawing.Point(80, 8), Size = new System.Drawing.Size(260, 24) };
            this.lkAudit.Properties.DisplayMember = "Name";
            this.lkAudit.EditValueChanged += new System.EventHandler(this.lkAudit_EditValueChanged);
            this.lblStatus = new DevExpress.XtraEditors.LabelControl { Name = "lblStatus", Location = new System.Drawing.Point(350, 12) };
            this.lblTotalQty = new DevExpress.XtraEditors.LabelControl { Name = "lblTotalQty", Text = "Total Qty", Location = new System.Drawing.Point(8, 46) };
            this.txtTotalQty = new DevExpress.XtraEditors.TextEdit { Name = "txtTotalQty", Location = new System.Drawing.Point(80, 42), Size = new System.Drawing.Size(100, 24) };
            this.txtTotalQty.Properties.ReadOnly = true;
            this.lblTotalValue = new DevExpress.XtraEditors.LabelControl { Name = "lblTotalValue", Text = "Total Value", Location = new System.Drawing.Point(200, 46) };
            this.txtTotalValue = new DevExpress.XtraEditors.TextEdit { Name = "txtTotalValue", Location = new System.Drawing.Point(270, 42), Size = new System.Drawing.Size(120, 24) };
            this.txtTotalValue.Properties.ReadOnly = true;
            this.btnAdjust = new DevExpress.XtraEditors.SimpleButton { Name = "btnAdjust", Text = "Adjust", Location = new System.Drawing.Point(420, 40), Size = new System.Drawing.Size(100, 26) };
            this.btnAdjust.Click += new System.EventHandler(this.btnAdjust_Click);
            this.btnClose = new DevExpress.XtraEditors.SimpleButton { Name = "btnClose", Text = "Close", Location = new System.Drawing.Point(526, 40), Size = new System.Drawing.Size(100, 26) };
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.lblAudit, this.lkAudit, this.lblStatus, this.lblTotalQty, this.txtTotalQty, this.lblTotalValue, this.txtTotalValue, this.btnAdjust, this.btnClose });

            this.gcItems = new DevExpress.XtraGrid.GridControl { Name = "gcItems", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvItems" };
            this.gcItems.MainView = this.gvItems;
            this.gvItems.GridControl = this.gcItems;
            this.gvItems.OptionsBehavior.Editable = false;
            this.gvItems.OptionsView.ShowGroupPanel = false;
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("StyleNumber", "Style Number", 120),
                Column("Title", "Title", 280),
                Column("Qty", "Qty", 70),
                Column("Cost", "Cost", 90),
                Column("TotalValue", "Value", 100)
            });

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Controls.Add(this.gcItems);
            this.Controls.Add(this.pnlTop);
            this.Name = "InventoryDiscrepanciesForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inventory Discrepancies";
            this.Load += new System.EventHandler(this.InventoryDiscrepanciesForm_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.LabelControl lblAudit;
        private DevExpress.XtraEditors.LookUpEdit lkAudit;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.LabelControl lblTotalQty;
        private DevExpress.XtraEditors.TextEdit txtTotalQty;
        private DevExpress.XtraEditors.LabelControl lblTotalValue;
        private DevExpress.XtraEditors.TextEdit txtTotalValue;
        private DevExpress.XtraEditors.SimpleButton btnAdjust;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
    }
}
