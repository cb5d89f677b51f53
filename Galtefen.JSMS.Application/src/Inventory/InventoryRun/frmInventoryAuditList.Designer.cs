namespace Galtefen.JSMS.Application.Inventory.InventoryRun
{
    partial class frmInventoryAuditList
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
            this.btnNew = Button("btnNew", "New Audit", 6, this.btnNew_Click);
            this.btnEdit = Button("btnEdit", "Edit", 112, this.btnEdit_Click);
            this.btnDetails = Button("btnDetails", "Details", 218, this.btnDetails_Click);
            this.btnResume = Button("btnResume", "Resume", 324, this.btnResume_Click);
            this.btnClose = Button("btnClose", "Close", 430, this.btnClose_Click);
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNew, this.btnEdit, this.btnDetails, this.btnResume, this.btnClose });

            this.gcAudits = new DevExpress.XtraGrid.GridControl { Name = "gcAudits", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvAudits = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvAudits" };
            this.gcAudits.MainView = this.gvAudits;
            this.gvAudits.GridControl = this.gcAudits;
            this.gvAudits.OptionsBehavior.Editable = false;
            this.gvAudits.OptionsView.ShowGroupPanel = false;
            this.gvAudits.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("Name", "Name", 200),
                Column("InventoryAuditStatusAsString", "Status", 100),
                Column("AuditManagerName", "Audit Manager", 130),
                Column("DiscrepancyLocationName", "Discrepancy Location", 140),
                Column("DateStarted", "Started", 120),
                Column("DateCompleted", "Completed", 120),
                Column("PercentCompleted", "% Completed", 80),
                Column("TotalQtyDiscrepancies", "Discrepancies", 90)
            });
            this.gvAudits.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gvAudits_FocusedRowChanged);

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(900, 480);
            this.Controls.Add(this.gcAudits);
            this.Controls.Add(this.pnlButtons);
            this.Name = "frmInventoryAuditList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inventory Audits";
            this.Load += new System.EventHandler(this.frmInventoryAuditList_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnNew;
        private DevExpress.XtraEditors.SimpleButton btnEdit;
        private DevExpress.XtraEditors.SimpleButton btnDetails;
        private DevExpress.XtraEditors.SimpleButton btnResume;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcAudits;
        private DevExpress.XtraGrid.Views.Grid.GridView gvAudits;
    }
}
