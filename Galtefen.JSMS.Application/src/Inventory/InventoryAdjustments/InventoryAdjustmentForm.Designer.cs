namespace Galtefen.JSMS.Application.Inventory.InventoryAdjustments
{
    partial class InventoryAdjustmentForm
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
            this.pnlTop = new DevExpress.XtraEditors.PanelControl { Name = "pnlTop", Dock = System.Windows.Forms.DockStyle.Top, Height = 146 };
            this.txtNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtNumber" };
            this.txtNumber.Properties.ReadOnly = true;
            this.txtType = new DevExpress.XtraEditors.TextEdit { Name = "txtType" };
            this.txtType.Properties.ReadOnly = true;
            this.txtStatus = new DevExpress.XtraEditors.TextEdit { Name = "txtStatus" };
            this.txtStatus.Properties.ReadOnly = true;
            this.txtTotals = new DevExpress.XtraEditors.TextEdit { Name = "txtTotals" };
            this.txtTotals.Properties.ReadOnly = true;
            this.lkLocation = new DevExpress.XtraEditors.LookUpEdit { Name = "lkLocation" };
            this.lkLocation.Properties.DisplayMember = "description";
            this.txtComments = new DevExpress.XtraEditors.TextEdit { Name = "txtComments" };
            this.txtStyleNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtStyleNumber" };
            this.txtStyleNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStyleNumber_KeyDown);
            this.seQty = new DevExpress.XtraEditors.SpinEdit { Name = "seQty" };
            this.seQty.Value = 1;
            AddField(this.pnlTop, "Number", this.txtNumber, 8, 8, 180);
            AddField(this.pnlTop, "Type", this.txtType, 300, 8, 180);
            AddField(this.pnlTop, "Status", this.txtStatus, 8, 40, 180);
            AddField(this.pnlTop, "Location", this.lkLocation, 300, 40, 180);
            AddField(this.pnlTop, "Comments", this.txtComments, 8, 72, 472);
            AddField(this.pnlTop, "Totals", this.txtTotals, 580, 72, 180);
            AddField(this.pnlTop, "Style Number", this.txtStyleNumber, 8, 108, 180);
            AddField(this.pnlTop, "Qty (+/-)", this.seQty, 300, 108, 80);
            this.btnAdd = Button("btnAdd", "Add", 480, 107, this.btnAdd_Click);
            this.btnRemove = Button("btnRemove", "Remove", 576, 107, this.btnRemove_Click);
            this.btnSave = Button("btnSave", "Save", 580, 7, this.btnSave_Click);
            this.btnPost = Button("btnPost", "Post", 676, 7, this.btnPost_Click);
            this.btnClose = Button("btnClose", "Close", 676, 39, this.btnClose_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAdd, this.btnRemove, this.btnSave, this.btnPost, this.btnClose });

            this.gcDetails = new DevExpress.XtraGrid.GridControl { Name = "gcDetails", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvDetails" };
            this.gcDetails.MainView = this.gvDetails;
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("Product.styleNumber", "Style Number", 120),
                Column("Product.title", "Title", 260),
                Column("ProductLocation.description", "Line Location", 110),
                Column("QtyOnHandAdjustment", "On Hand", 80, true),
                Column("QtyOnHandReservedAdjustment", "Reserved", 80, true),
                Column("QtyOnOrderAdjustment", "On Order", 80, true),
                Column("QtyOnOrderReservedAdjustment", "On Order Reserved", 100, true)
            });

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(880, 520);
            this.Controls.Add(this.gcDetails);
            this.Controls.Add(this.pnlTop);
            this.Name = "InventoryAdjustmentForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inventory Adjustment";
            this.Load += new System.EventHandler(this.InventoryAdjustmentForm_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.TextEdit txtNumber;
        private DevExpress.XtraEditors.TextEdit txtType;
        private DevExpress.XtraEditors.TextEdit txtStatus;
        private DevExpress.XtraEditors.TextEdit txtTotals;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraEditors.TextEdit txtComments;
        private DevExpress.XtraEditors.TextEdit txtStyleNumber;
        private DevExpress.XtraEditors.SpinEdit seQty;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnPost;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
    }
}
