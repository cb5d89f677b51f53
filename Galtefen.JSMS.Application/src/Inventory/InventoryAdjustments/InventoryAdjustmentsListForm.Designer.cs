namespace Galtefen.JSMS.Application.Inventory.InventoryAdjustments
{
    partial class InventoryAdjustmentsListForm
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
            var column = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName.Replace(".", ""), Width = width, Visible = true };
            column.OptionsColumn.AllowEdit = false;
            return column;
        }

        private static DevExpress.XtraEditors.SimpleButton Button(string name, string text, int x, System.EventHandler click)
        {
            var button = new DevExpress.XtraEditors.SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(x, 7), Size = new System.Drawing.Size(100, 26) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl { Name = "pnlButtons", Dock = System.Windows.Forms.DockStyle.Top, Height = 40 };
            this.btnNew = Button("btnNew", "New", 6, this.btnNew_Click);
            this.btnOpen = Button("btnOpen", "Open", 112, this.btnOpen_Click);
            this.btnClose = Button("btnClose", "Close", 218, this.btnClose_Click);
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNew, this.btnOpen, this.btnClose });

            this.gcAdjustments = new DevExpress.XtraGrid.GridControl { Name = "gcAdjustments", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvAdjustments = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvAdjustments" };
            this.gcAdjustments.MainView = this.gvAdjustments;
            this.gvAdjustments.GridControl = this.gcAdjustments;
            this.gvAdjustments.OptionsBehavior.Editable = false;
            this.gvAdjustments.OptionsView.ShowGroupPanel = false;
            this.gvAdjustments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("Number", "Number", 120),
                Column("Type", "Type", 130),
                Column("Status", "Status", 80),
                Column("ProductLocation.description", "Location", 120),
                Column("createdTime", "Created", 120),
                Column("PostedDate", "Posted", 120),
                Column("TotalQtyIn", "Qty In", 60),
                Column("TotalQtyOut", "Qty Out", 60),
                Column("TotalCost", "Cost", 80),
                Column("comments", "Comments", 200)
            });
            this.gvAdjustments.DoubleClick += new System.EventHandler(this.gvAdjustments_DoubleClick);

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(980, 500);
            this.Controls.Add(this.gcAdjustments);
            this.Controls.Add(this.pnlButtons);
            this.Name = "InventoryAdjustmentsListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inventory Adjustments";
            this.Load += new System.EventHandler(this.InventoryAdjustmentsListForm_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcAdjustments;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAdjustments;
    }
}
