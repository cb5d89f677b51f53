namespace Galtefen.JSMS.Application
{
    partial class ReturnToVendorForm2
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

        private static void AddField(System.Windows.Forms.Control panel, string caption, System.Windows.Forms.Control editor, int x, int y, int width)
        {
            panel.Controls.Add(new DevExpress.XtraEditors.LabelControl { Name = "lbl" + editor.Name, Text = caption, Location = new System.Drawing.Point(x, y + 4) });
            editor.Location = new System.Drawing.Point(x + 90, y);
            editor.Size = new System.Drawing.Size(width, 24);
            panel.Controls.Add(editor);
        }

        private static DevExpress.XtraEditors.SimpleButton Button(string name, string text, int x, int y, System.EventHandler click)
        {
            var button = new DevExpress.XtraEditors.SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(x, y), Size = new System.Drawing.Size(90, 26) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl { Name = "pnlTop", Dock = System.Windows.Forms.DockStyle.Top, Height = 178 };
            this.txtRTVNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtRTVNumber" };
            this.txtVendor = new DevExpress.XtraEditors.TextEdit { Name = "txtVendor" };
            this.txtLocation = new DevExpress.XtraEditors.TextEdit { Name = "txtLocation" };
            this.txtRtvType = new DevExpress.XtraEditors.TextEdit { Name = "txtRtvType" };
            this.txtStatus = new DevExpress.XtraEditors.TextEdit { Name = "txtStatus" };
            this.txtTotalQty = new DevExpress.XtraEditors.TextEdit { Name = "txtTotalQty" };
            this.txtTotalCost = new DevExpress.XtraEditors.TextEdit { Name = "txtTotalCost" };
            foreach (var readOnly in new[] { this.txtRTVNumber, this.txtVendor, this.txtLocation, this.txtRtvType, this.txtStatus, this.txtTotalQty, this.txtTotalCost })
            {
                readOnly.Properties.ReadOnly = true;
            }
            this.txtInvoiceNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtInvoiceNumber" };
            this.txtComments = new DevExpress.XtraEditors.TextEdit { Name = "txtComments" };
            this.txtStyleNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtStyleNumber" };
            this.txtStyleNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStyleNumber_KeyDown);
            this.seQty = new DevExpress.XtraEditors.SpinEdit { Name = "seQty" };
            this.seQty.Value = 1;
            AddField(this.pnlTop, "RTV Number", this.txtRTVNumber, 8, 8, 180);
            AddField(this.pnlTop, "Vendor", this.txtVendor, 300, 8, 180);
            AddField(this.pnlTop, "Location", this.txtLocation, 8, 40, 180);
            AddField(this.pnlTop, "Return Type", this.txtRtvType, 300, 40, 180);
            AddField(this.pnlTop, "Vendor Ref.", this.txtInvoiceNumber, 8, 72, 180);
            AddField(this.pnlTop, "Status", this.txtStatus, 300, 72, 180);
            AddField(this.pnlTop, "Comments", this.txtComments, 8, 104, 472);
            AddField(this.pnlTop, "Total Qty", this.txtTotalQty, 580, 72, 100);
            AddField(this.pnlTop, "Total Cost", this.txtTotalCost, 580, 104, 100);
            AddField(this.pnlTop, "Style Number", this.txtStyleNumber, 8, 140, 180);
            AddField(this.pnlTop, "Qty", this.seQty, 300, 140, 80);
            this.btnAdd = Button("btnAdd", "Add", 480, 139, this.btnAdd_Click);
            this.btnRemove = Button("btnRemove", "Remove", 576, 139, this.btnRemove_Click);
            this.btnSave = Button("btnSave", "Save", 580, 7, this.btnSave_Click);
            this.btnSubmit = Button("btnSubmit", "Submit", 676, 7, this.btnSubmit_Click);
            this.btnVoid = Button("btnVoid", "Void", 580, 39, this.btnVoid_Click);
            this.btnClose = Button("btnClose", "Close", 676, 39, this.btnClose_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAdd, this.btnRemove, this.btnSave, this.btnSubmit, this.btnVoid, this.btnClose });

            this.gcDetails = new DevExpress.XtraGrid.GridControl { Name = "gcDetails", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvDetails" };
            this.gcDetails.MainView = this.gvDetails;
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("product.styleNumber", "Style Number", 120),
                Column("product.title", "Title", 280),
                Column("qtyordered", "Qty Returned", 90, true),
                Column("cost", "Cost", 80),
                Column("total", "Total", 90)
            });
            this.gvDetails.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDetails_CellValueChanged);

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(800, 540);
            this.Controls.Add(this.gcDetails);
            this.Controls.Add(this.pnlTop);
            this.Name = "ReturnToVendorForm2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Return To Vendor";
            this.Load += new System.EventHandler(this.ReturnToVendorForm2_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.TextEdit txtRTVNumber;
        private DevExpress.XtraEditors.TextEdit txtVendor;
        private DevExpress.XtraEditors.TextEdit txtLocation;
        private DevExpress.XtraEditors.TextEdit txtRtvType;
        private DevExpress.XtraEditors.TextEdit txtStatus;
        private DevExpress.XtraEditors.TextEdit txtTotalQty;
        private DevExpress.XtraEditors.TextEdit txtTotalCost;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;
        private DevExpress.XtraEditors.TextEdit txtComments;
        private DevExpress.XtraEditors.TextEdit txtStyleNumber;
        private DevExpress.XtraEditors.SpinEdit seQty;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnSubmit;
        private DevExpress.XtraEditors.SimpleButton btnVoid;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
    }
}
