namespace Galtefen.JSMS.Application.Inventory.StoreTransfer
{
    partial class AddStoreTransferScreen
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
            var button = new DevExpress.XtraEditors.SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(x, 7), Size = new System.Drawing.Size(100, 26) };
            button.Click += click;
            return button;
        }

        private static void AddField(System.Windows.Forms.Control panel, string caption, System.Windows.Forms.Control editor, int column, int row, int width)
        {
            panel.Controls.Add(new DevExpress.XtraEditors.LabelControl { Name = "lbl" + editor.Name, Text = caption, Location = new System.Drawing.Point(8 + column * 330, 12 + row * 32) });
            editor.Location = new System.Drawing.Point(120 + column * 330, 8 + row * 32);
            editor.Size = new System.Drawing.Size(width, 24);
            panel.Controls.Add(editor);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl { Name = "pnlButtons", Dock = System.Windows.Forms.DockStyle.Top, Height = 40 };
            this.btnSave = Button("btnSave", "Save", 6, this.btnSave_Click);
            this.btnPreparing = Button("btnPreparing", "Preparing", 112, this.btnPreparing_Click);
            this.btnReadyForPickup = Button("btnReadyForPickup", "Ready For Pickup", 218, this.btnReadyForPickup_Click);
            this.btnPickedUp = Button("btnPickedUp", "Picked Up (Send)", 324, this.btnPickedUp_Click);
            this.btnCancelTransfer = Button("btnCancelTransfer", "Cancel Transfer", 430, this.btnCancelTransfer_Click);
            this.btnPrint = Button("btnPrint", "Print", 536, this.btnPrint_Click);
            this.btnClose = Button("btnClose", "Close", 642, this.btnClose_Click);
            this.lblStatus = new DevExpress.XtraEditors.LabelControl { Name = "lblStatus", Location = new System.Drawing.Point(760, 13) };
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnSave, this.btnPreparing, this.btnReadyForPickup, this.btnPickedUp, this.btnCancelTransfer, this.btnPrint, this.btnClose, this.lblStatus });

            this.pnlHeader = new DevExpress.XtraEditors.PanelControl { Name = "pnlHeader", Dock = System.Windows.Forms.DockStyle.Top, Height = 112 };
            this.txtTransferNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtTransferNumber" };
            this.txtTransferNumber.Properties.ReadOnly = true;
            this.lkLocation = new DevExpress.XtraEditors.LookUpEdit { Name = "lkLocation" };
            this.lkLocation.Properties.DisplayMember = "description";
            this.lkStore = new DevExpress.XtraEditors.LookUpEdit { Name = "lkStore" };
            this.lkStore.Properties.DisplayMember = "Name";
            this.lkStore.Properties.ValueMember = "CloudId";
            this.txtTrackingNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtTrackingNumber" };
            this.txtTotalQty = new DevExpress.XtraEditors.TextEdit { Name = "txtTotalQty" };
            this.txtTotalQty.Properties.ReadOnly = true;
            this.txtComments = new DevExpress.XtraEditors.MemoEdit { Name = "txtComments" };
            AddField(this.pnlHeader, "Transfer Number", this.txtTransferNumber, 0, 0, 190);
            AddField(this.pnlHeader, "From Location", this.lkLocation, 0, 1, 190);
            AddField(this.pnlHeader, "To Store", this.lkStore, 0, 2, 190);
            AddField(this.pnlHeader, "Tracking Number", this.txtTrackingNumber, 1, 0, 190);
            AddField(this.pnlHeader, "Total Qty", this.txtTotalQty, 1, 1, 190);
            AddField(this.pnlHeader, "Comments", this.txtComments, 1, 2, 420);

            this.pnlProduct = new DevExpress.XtraEditors.PanelControl { Name = "pnlProduct", Dock = System.Windows.Forms.DockStyle.Top, Height = 38 };
            this.txtProduct = new DevExpress.XtraEditors.TextEdit { Name = "txtProduct" };
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            AddField(this.pnlProduct, "Style Number", this.txtProduct, 0, 0, 190);
            this.btnAddProduct = Button("btnAddProduct", "Add", 320, this.btnAddProduct_Click);
            this.btnDeleteLine = Button("btnDeleteLine", "Delete Line", 426, this.btnDeleteLine_Click);
            this.btnImport = Button("btnImport", "Import Items", 532, this.btnImport_Click);
            this.pnlProduct.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnAddProduct, this.btnDeleteLine, this.btnImport });

            this.gcDetails = new DevExpress.XtraGrid.GridControl { Name = "gcDetails", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvDetails" };
            this.gcDetails.MainView = this.gvDetails;
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("product.styleNumber", "Style Number", 120, false),
                Column("product.title", "Title", 260, false),
                Column("qtyreceived", "Qty", 80, true),
                Column("cost", "Cost", 90, false)
            });
            this.gvDetails.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDetails_CellValueChanged);

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(900, 580);
            this.Controls.Add(this.gcDetails);
            this.Controls.Add(this.pnlProduct);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlButtons);
            this.Name = "AddStoreTransferScreen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Store Transfer";
            this.Load += new System.EventHandler(this.AddStoreTransferScreen_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnPreparing;
        private DevExpress.XtraEditors.SimpleButton btnReadyForPickup;
        private DevExpress.XtraEditors.SimpleButton btnPickedUp;
        private DevExpress.XtraEditors.SimpleButton btnCancelTransfer;
        private DevExpress.XtraEditors.SimpleButton btnPrint;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.TextEdit txtTransferNumber;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraEditors.LookUpEdit lkStore;
        private DevExpress.XtraEditors.TextEdit txtTrackingNumber;
        private DevExpress.XtraEditors.TextEdit txtTotalQty;
        private DevExpress.XtraEditors.MemoEdit txtComments;
        private DevExpress.XtraEditors.PanelControl pnlProduct;
        private DevExpress.XtraEditors.TextEdit txtProduct;
        private DevExpress.XtraEditors.SimpleButton btnAddProduct;
        private DevExpress.XtraEditors.SimpleButton btnDeleteLine;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
    }
}
