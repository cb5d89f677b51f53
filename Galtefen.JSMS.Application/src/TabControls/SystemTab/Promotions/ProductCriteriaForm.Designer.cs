namespace Galtefen.JSMS.Application.TabControls.SystemTab.Promotions
{
    partial class ProductCriteriaForm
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

        private static DevExpress.XtraEditors.SimpleButton Button(string name, string text, int x, int y, System.EventHandler click)
        {
            var button = new DevExpress.XtraEditors.SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(x, y), Size = new System.Drawing.Size(90, 26) };
            button.Click += click;
            return button;
        }

        private static DevExpress.XtraGrid.Views.Grid.GridView FilterView(DevExpress.XtraGrid.GridControl grid, string name)
        {
            var view = new DevExpress.XtraGrid.Views.Grid.GridView { Name = name, GridControl = grid };
            grid.MainView = view;
            view.OptionsView.ShowGroupPanel = false;
            var filterTypes = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            filterTypes.Items.AddRange(System.Enum.GetValues(typeof(Galtefen.Charm.Objects.Specs.Store.Filters.FilterTypes)));
            view.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                new DevExpress.XtraGrid.Columns.GridColumn { Name = name + "StyleType", FieldName = "StyleNumberFilterType", Caption = "Style Number Match", Width = 120, Visible = true, ColumnEdit = filterTypes },
                new DevExpress.XtraGrid.Columns.GridColumn { Name = name + "Style", FieldName = "StyleNumberFilter", Caption = "Style Number", Width = 150, Visible = true },
                new DevExpress.XtraGrid.Columns.GridColumn { Name = name + "VendorType", FieldName = "VendorFilterType", Caption = "Vendor Match", Width = 120, Visible = true, ColumnEdit = filterTypes },
                new DevExpress.XtraGrid.Columns.GridColumn { Name = name + "Vendor", FieldName = "VendorFilter", Caption = "Vendor", Width = 150, Visible = true }
            });
            return view;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl { Name = "pnlTop", Dock = System.Windows.Forms.DockStyle.Top, Height = 112 };
            this.txtName = new DevExpress.XtraEditors.TextEdit { Name = "txtName", Location = new System.Drawing.Point(110, 8), Size = new System.Drawing.Size(250, 24) };
            this.cbType = new DevExpress.XtraEditors.ComboBoxEdit { Name = "cbType", Location = new System.Drawing.Point(110, 40), Size = new System.Drawing.Size(250, 24) };
            this.cbType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbType.EditValueChanged += new System.EventHandler(this.cbType_EditValueChanged);
            this.txtSimple = new DevExpress.XtraEditors.TextEdit { Name = "txtSimple", Location = new System.Drawing.Point(110, 72), Size = new System.Drawing.Size(520, 24) };
            this.btnOk = Button("btnOk", "OK", 540, 7, this.btnOk_Click);
            this.btnCancel = Button("btnCancel", "Cancel", 540, 39, this.btnCancel_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[]
            {
                new DevExpress.XtraEditors.LabelControl { Name = "lblName", Text = "Name", Location = new System.Drawing.Point(8, 12) },
                new DevExpress.XtraEditors.LabelControl { Name = "lblType", Text = "Products", Location = new System.Drawing.Point(8, 44) },
                new DevExpress.XtraEditors.LabelControl { Name = "lblSimple", Text = "Styles / Prefixes", Location = new System.Drawing.Point(8, 76) },
                this.txtName, this.cbType, this.txtSimple, this.btnOk, this.btnCancel
            });

            this.pnlTest = new DevExpress.XtraEditors.PanelControl { Name = "pnlTest", Dock = System.Windows.Forms.DockStyle.Bottom, Height = 70 };
            this.txtTestStyle = new DevExpress.XtraEditors.TextEdit { Name = "txtTestStyle", Location = new System.Drawing.Point(110, 8), Size = new System.Drawing.Size(150, 24) };
            this.txtTestVendor = new DevExpress.XtraEditors.TextEdit { Name = "txtTestVendor", Location = new System.Drawing.Point(330, 8), Size = new System.Drawing.Size(150, 24) };
            this.btnTest = Button("btnTest", "Test", 540, 7, this.btnTest_Click);
            this.lblTestResult = new DevExpress.XtraEditors.LabelControl { Name = "lblTestResult", Location = new System.Drawing.Point(8, 44) };
            this.pnlTest.Controls.AddRange(new System.Windows.Forms.Control[]
            {
                new DevExpress.XtraEditors.LabelControl { Name = "lblTestStyle", Text = "Test Style", Location = new System.Drawing.Point(8, 12) },
                new DevExpress.XtraEditors.LabelControl { Name = "lblTestVendor", Text = "Vendor", Location = new System.Drawing.Point(275, 12) },
                this.txtTestStyle, this.txtTestVendor, this.btnTest, this.lblTestResult
            });

            this.pnlAdvanced = new DevExpress.XtraEditors.PanelControl { Name = "pnlAdvanced", Dock = System.Windows.Forms.DockStyle.Fill };
            this.pnlIncludeButtons = new DevExpress.XtraEditors.PanelControl { Name = "pnlIncludeButtons", Dock = System.Windows.Forms.DockStyle.Top, Height = 38 };
            this.chkAllMustMatch = new DevExpress.XtraEditors.CheckEdit { Name = "chkAllMustMatch", Location = new System.Drawing.Point(300, 8), Size = new System.Drawing.Size(250, 24) };
            this.chkAllMustMatch.Properties.Caption = "All include filters must match";
            this.btnAddInclude = Button("btnAddInclude", "Add Include", 8, 6, this.btnAddInclude_Click);
            this.btnRemoveInclude = Button("btnRemoveInclude", "Remove", 104, 6, this.btnRemoveInclude_Click);
            this.pnlIncludeButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAddInclude, this.btnRemoveInclude, this.chkAllMustMatch });
            this.gcIncludes = new DevExpress.XtraGrid.GridControl { Name = "gcIncludes", Dock = System.Windows.Forms.DockStyle.Top, Height = 130 };
            this.gvIncludes = FilterView(this.gcIncludes, "gvIncludes");
            this.pnlExcludeButtons = new DevExpress.XtraEditors.PanelControl { Name = "pnlExcludeButtons", Dock = System.Windows.Forms.DockStyle.Top, Height = 38 };
            this.btnAddExclude = Button("btnAddExclude", "Add Exclude", 8, 6, this.btnAddExclude_Click);
            this.btnRemoveExclude = Button("btnRemoveExclude", "Remove", 104, 6, this.btnRemoveExclude_Click);
            this.pnlExcludeButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAddExclude, this.btnRemoveExclude });
            this.gcExcludes = new DevExpress.XtraGrid.GridControl { Name = "gcExcludes", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvExcludes = FilterView(this.gcExcludes, "gvExcludes");
            this.pnlAdvanced.Controls.Add(this.gcExcludes);
            this.pnlAdvanced.Controls.Add(this.pnlExcludeButtons);
            this.pnlAdvanced.Controls.Add(this.gcIncludes);
            this.pnlAdvanced.Controls.Add(this.pnlIncludeButtons);

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(660, 540);
            this.Controls.Add(this.pnlAdvanced);
            this.Controls.Add(this.pnlTest);
            this.Controls.Add(this.pnlTop);
            this.Name = "ProductCriteriaForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product Criteria";
            this.Load += new System.EventHandler(this.ProductCriteriaForm_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.TextEdit txtName;
        private DevExpress.XtraEditors.ComboBoxEdit cbType;
        private DevExpress.XtraEditors.TextEdit txtSimple;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlTest;
        private DevExpress.XtraEditors.TextEdit txtTestStyle;
        private DevExpress.XtraEditors.TextEdit txtTestVendor;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.LabelControl lblTestResult;
        private DevExpress.XtraEditors.PanelControl pnlAdvanced;
        private DevExpress.XtraEditors.PanelControl pnlIncludeButtons;
        private DevExpress.XtraEditors.CheckEdit chkAllMustMatch;
        private DevExpress.XtraEditors.SimpleButton btnAddInclude;
        private DevExpress.XtraEditors.SimpleButton btnRemoveInclude;
        private DevExpress.XtraGrid.GridControl gcIncludes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvIncludes;
        private DevExpress.XtraEditors.PanelControl pnlExcludeButtons;
        private DevExpress.XtraEditors.SimpleButton btnAddExclude;
        private DevExpress.XtraEditors.SimpleButton btnRemoveExclude;
        private DevExpress.XtraGrid.GridControl gcExcludes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvExcludes;
    }
}
