namespace Galtefen.JSMS.Application.Product
{
    partial class InventoryTaskList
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

        private static DevExpress.XtraGrid.Columns.GridColumn Column(string fieldName, string caption, int width, bool editable = false)
        {
            var column = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName.Replace(".", ""), Width = width, Visible = true };
            column.OptionsColumn.AllowEdit = editable;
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
            this.btnNew = Button("btnNew", "New Task", 6, this.btnNew_Click);
            this.btnBeginCounting = Button("btnBeginCounting", "Begin Counting", 112, this.btnBeginCounting_Click);
            this.btnSave = Button("btnSave", "Save Counts", 218, this.btnSave_Click);
            this.btnDoneCounting = Button("btnDoneCounting", "Done Counting", 324, this.btnDoneCounting_Click);
            this.btnReconcile = Button("btnReconcile", "Reconcile", 430, this.btnReconcile_Click);
            this.btnRecount = Button("btnRecount", "Recount", 536, this.btnRecount_Click);
            this.btnDelete = Button("btnDelete", "Delete", 642, this.btnDelete_Click);
            this.btnSettings = Button("btnSettings", "Settings", 748, this.btnSettings_Click);
            this.btnClose = Button("btnClose", "Close", 854, this.btnClose_Click);
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNew, this.btnBeginCounting, this.btnSave, this.btnDoneCounting, this.btnReconcile, this.btnRecount, this.btnDelete, this.btnSettings, this.btnClose });

            this.gcTasks = new DevExpress.XtraGrid.GridControl { Name = "gcTasks", Dock = System.Windows.Forms.DockStyle.Top, Height = 230 };
            this.gvTasks = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvTasks" };
            this.gcTasks.MainView = this.gvTasks;
            this.gvTasks.GridControl = this.gcTasks;
            this.gvTasks.OptionsBehavior.Editable = false;
            this.gvTasks.OptionsView.ShowGroupPanel = false;
            this.gvTasks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("id", "Task", 50),
                Column("Title", "Title", 260),
                Column("InventoryTypeAsString", "Type", 90),
                Column("InventoryTaskStatusAsString", "Status", 100),
                Column("CreatedDate", "Created", 120),
                Column("TotalStyles", "Styles", 60),
                Column("TotalQtyCounted", "Counted", 70),
                Column("TotalQtyDiscrepancies", "Discrepancies", 90),
                Column("CompletedDate", "Completed", 120)
            });
            this.gvTasks.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvTasks_FocusedRowChanged);

            this.splitter = new System.Windows.Forms.Splitter { Name = "splitter", Dock = System.Windows.Forms.DockStyle.Top };

            this.gcDetails = new DevExpress.XtraGrid.GridControl { Name = "gcDetails", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvDetails" };
            this.gcDetails.MainView = this.gvDetails;
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("Product.styleNumber", "Style Number", 120),
                Column("Product.title", "Title", 260),
                Column("ProductLocation.description", "Location", 120),
                Column("QtyCounted", "Counted", 80, true),
                Column("QtySystem", "System", 80),
                Column("NeedsRecount", "Needs Recount", 90),
                Column("FlagAsWrongCount", "Recounted", 80)
            });

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(970, 620);
            this.Controls.Add(this.gcDetails);
            this.Controls.Add(this.splitter);
            this.Controls.Add(this.gcTasks);
            this.Controls.Add(this.pnlButtons);
            this.Name = "InventoryTaskList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inventory Runs";
            this.Load += new System.EventHandler(this.InventoryTaskList_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InventoryTaskList_FormClosed);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnBeginCounting;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnDoneCounting;
        private DevExpress.XtraEditors.SimpleButton btnReconcile;
        private DevExpress.XtraEditors.SimpleButton btnRecount;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnSettings;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcTasks;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTasks;
        private System.Windows.Forms.Splitter splitter;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
    }
}
