namespace Galtefen.JSMS.Application.Inventory.Locations
{
    partial class ProductLocationList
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

        private static DevExpress.XtraGrid.Columns.GridColumn Column(string fieldName, string caption, int width, bool editable)
        {
            var column = new DevExpress.XtraGrid.Columns.GridColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName.Replace(".", ""), Width = width, Visible = true };
            column.OptionsColumn.AllowEdit = editable;
            return column;
        }

        private static DevExpress.XtraEditors.SimpleButton Button(string name, string text, int x, System.EventHandler click)
        {
            var button = new DevExpress.XtraEditors.SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(x, 7), Size = new System.Drawing.Size(110, 26) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlLocationButtons = new DevExpress.XtraEditors.PanelControl { Name = "pnlLocationButtons", Dock = System.Windows.Forms.DockStyle.Top, Height = 40 };
            this.btnNewLocation = Button("btnNewLocation", "New Location", 6, this.btnNewLocation_Click);
            this.btnSave = Button("btnSave", "Save", 122, this.btnSave_Click);
            this.btnDeleteLocation = Button("btnDeleteLocation", "Delete Location", 238, this.btnDeleteLocation_Click);
            this.btnClose = Button("btnClose", "Close", 354, this.btnClose_Click);
            this.pnlLocationButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNewLocation, this.btnSave, this.btnDeleteLocation, this.btnClose });

            this.gcLocations = new DevExpress.XtraGrid.GridControl { Name = "gcLocations", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvLocations = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvLocations" };
            this.gcLocations.MainView = this.gvLocations;
            this.gvLocations.GridControl = this.gcLocations;
            this.gvLocations.OptionsView.ShowGroupPanel = false;
            this.gvLocations.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("description", "Description", 180, true),
                Column("isSellable", "Sellable", 70, true),
                Column("IsDisplay", "Display", 70, true),
                Column("IsDiscrepancies", "Discrepancies", 90, true),
                Column("webInventory", "Web Inventory", 90, true),
                Column("returnBin", "Return Bin", 80, true),
                Column("batchPullPriority", "Pull Priority", 80, true),
                Column("sortOrder", "Sort Order", 70, true)
            });

            this.pnlDefaults = new DevExpress.XtraEditors.PanelControl { Name = "pnlDefaults", Dock = System.Windows.Forms.DockStyle.Bottom, Height = 200 };
            this.pnlDefaultButtons = new DevExpress.XtraEditors.PanelControl { Name = "pnlDefaultButtons", Dock = System.Windows.Forms.DockStyle.Top, Height = 40 };
            this.btnNewDefault = Button("btnNewDefault", "New Default", 6, this.btnNewDefault_Click);
            this.btnEditDefault = Button("btnEditDefault", "Edit Default", 122, this.btnEditDefault_Click);
            this.btnDeleteDefault = Button("btnDeleteDefault", "Delete Default", 238, this.btnDeleteDefault_Click);
            this.pnlDefaultButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnNewDefault, this.btnEditDefault, this.btnDeleteDefault });
            this.gcDefaults = new DevExpress.XtraGrid.GridControl { Name = "gcDefaults", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvDefaults = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvDefaults" };
            this.gcDefaults.MainView = this.gvDefaults;
            this.gvDefaults.GridControl = this.gcDefaults;
            this.gvDefaults.OptionsBehavior.Editable = false;
            this.gvDefaults.OptionsView.ShowGroupPanel = false;
            this.gvDefaults.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("type", "Default For", 160, false),
                Column("vendor.name", "Vendor", 180, false),
                Column("location.description", "Location", 180, false)
            });
            this.pnlDefaults.Controls.Add(this.gcDefaults);
            this.pnlDefaults.Controls.Add(this.pnlDefaultButtons);

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.gcLocations);
            this.Controls.Add(this.pnlDefaults);
            this.Controls.Add(this.pnlLocationButtons);
            this.Name = "ProductLocationList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Locations";
            this.Load += new System.EventHandler(this.ProductLocationList_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlLocationButtons;
        private DevExpress.XtraEditors.SimpleButton btnNewLocation;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnDeleteLocation;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcLocations;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLocations;
        private DevExpress.XtraEditors.PanelControl pnlDefaults;
        private DevExpress.XtraEditors.PanelControl pnlDefaultButtons;
        private DevExpress.XtraEditors.SimpleButton btnNewDefault;
        private DevExpress.XtraEditors.SimpleButton btnEditDefault;
        private DevExpress.XtraEditors.SimpleButton btnDeleteDefault;
        private DevExpress.XtraGrid.GridControl gcDefaults;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDefaults;
    }
}
