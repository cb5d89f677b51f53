namespace Galtefen.JSMS.Application.Product
{
    partial class MoveInventory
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
            this.pnlTop = new DevExpress.XtraEditors.PanelControl { Name = "pnlTop", Dock = System.Windows.Forms.DockStyle.Top, Height = 112 };
            this.lkFrom = new DevExpress.XtraEditors.LookUpEdit { Name = "lkFrom" };
            this.lkFrom.Properties.DisplayMember = "description";
            this.lkTo = new DevExpress.XtraEditors.LookUpEdit { Name = "lkTo" };
            this.lkTo.Properties.DisplayMember = "description";
            this.txtComments = new DevExpress.XtraEditors.TextEdit { Name = "txtComments" };
            this.txtStyleNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtStyleNumber" };
            this.txtStyleNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStyleNumber_KeyDown);
            this.seQty = new DevExpress.XtraEditors.SpinEdit { Name = "seQty" };
            this.seQty.Value = 1;
            AddField(this.pnlTop, "From Location", this.lkFrom, 8, 8, 180);
            AddField(this.pnlTop, "To Location", this.lkTo, 300, 8, 180);
            AddField(this.pnlTop, "Comments", this.txtComments, 8, 42, 472);
            AddField(this.pnlTop, "Style Number", this.txtStyleNumber, 8, 76, 180);
            AddField(this.pnlTop, "Qty", this.seQty, 300, 76, 80);
            this.btnAdd = Button("btnAdd", "Add", 480, 75, this.btnAdd_Click);
            this.btnRemove = Button("btnRemove", "Remove", 576, 75, this.btnRemove_Click);
            this.btnImport = Button("btnImport", "Import", 672, 75, this.btnImport_Click);
            this.btnMove = Button("btnMove", "Move", 576, 7, this.btnMove_Click);
            this.btnClose = Button("btnClose", "Close", 672, 7, this.btnClose_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAdd, this.btnRemove, this.btnImport, this.btnMove, this.btnClose });

            this.gcItems = new DevExpress.XtraGrid.GridControl { Name = "gcItems", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvItems = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvItems" };
            this.gcItems.MainView = this.gvItems;
            this.gvItems.GridControl = this.gcItems;
            this.gvItems.OptionsView.ShowGroupPanel = false;
            this.gvItems.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("prd.styleNumber", "Style Number", 120),
                Column("prd.title", "Title", 300),
                Column("qty", "Qty", 80, true),
                Column("qtyError", "Not Enough Stock", 110)
            });

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(780, 480);
            this.Controls.Add(this.gcItems);
            this.Controls.Add(this.pnlTop);
            this.Name = "MoveInventory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move Inventory";
            this.Load += new System.EventHandler(this.MoveInventory_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.LookUpEdit lkFrom;
        private DevExpress.XtraEditors.LookUpEdit lkTo;
        private DevExpress.XtraEditors.TextEdit txtComments;
        private DevExpress.XtraEditors.TextEdit txtStyleNumber;
        private DevExpress.XtraEditors.SpinEdit seQty;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        private DevExpress.XtraEditors.SimpleButton btnRemove;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.SimpleButton btnMove;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcItems;
        private DevExpress.XtraGrid.Views.Grid.GridView gvItems;
    }
}
