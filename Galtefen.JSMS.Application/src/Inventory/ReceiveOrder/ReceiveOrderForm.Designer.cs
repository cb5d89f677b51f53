namespace Galtefen.JSMS.Application
{
    partial class ReceiveOrderForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnPost = new DevExpress.XtraEditors.SimpleButton();
            this.btnReceiveAll = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.txtRONumber = new DevExpress.XtraEditors.TextEdit();
            this.txtVendor = new DevExpress.XtraEditors.TextEdit();
            this.txtPurchaseOrder = new DevExpress.XtraEditors.TextEdit();
            this.lkLocation = new DevExpress.XtraEditors.LookUpEdit();
            this.txtInvoiceNumber = new DevExpress.XtraEditors.TextEdit();
            this.deBillDate = new DevExpress.XtraEditors.DateEdit();
            this.seFreight = new DevExpress.XtraEditors.SpinEdit();
            this.txtComments = new DevExpress.XtraEditors.MemoEdit();
            this.txtTotalItems = new DevExpress.XtraEditors.TextEdit();
            this.txtTotalAmount = new DevExpress.XtraEditors.TextEdit();
            this.pnlProduct = new DevExpress.XtraEditors.PanelControl();
            this.lblProduct = new DevExpress.XtraEditors.LabelControl();
            this.txtProduct = new DevExpress.XtraEditors.TextEdit();
            this.btnAddProduct = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteLine = new DevExpress.XtraEditors.SimpleButton();
            this.gcDetails = new DevExpress.XtraGrid.GridControl();
            this.gvDetails = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colQtyAdjusted = Column("QtyAdjusted", "Adjusted", 70, false);
            this.colActuallyReceived = Column("ActuallyReceived", "Net Received", 80, false);
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlButtons.Height = 40;
            this.pnlButtons.Name = "pnlButtons";
            int x = 6;
            foreach (var (button, text, handler) in new (DevExpress.XtraEditors.SimpleButton, string, System.EventHandler)[]
            {
                (this.btnSave, "Save", this.btnSave_Click),
                (this.btnPost, "Post", this.btnPost_Click),
                (this.btnReceiveAll, "Receive All", this.btnReceiveAll_Click),
                (this.btnDelete, "Delete", this.btnDelete_Click),
                (this.btnClose, "Close", this.btnClose_Click)
            })
            {
                button.Text = text;
                button.Name = "btn" + text.Replace(" ", "");
                button.Location = new System.Drawing.Point(x, 7);
                button.Size = new System.Drawing.Size(95, 26);
                button.Click += handler;
                this.pnlButtons.Controls.Add(button);
                x += 101;
            }
            this.lblStatus.Location = new System.Drawing.Point(x + 20, 13);
            this.lblStatus.Name = "lblStatus";
            this.pnlButtons.Controls.Add(this.lblStatus);
            // 
            // pnlHeader
            // 
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Height = 150;
            this.pnlHeader.Name = "pnlHeader";
            this.txtRONumber.Properties.ReadOnly = true;
            this.txtVendor.Properties.ReadOnly = true;
            this.txtPurchaseOrder.Properties.ReadOnly = true;
            this.txtTotalItems.Properties.ReadOnly = true;
            this.txtTotalAmount.Properties.ReadOnly = true;
            this.lkLocation.Properties.DisplayMember = "description";
            this.seFreight.Properties.Increment = 1m;
            var fields = new (string, System.Windows.Forms.Control, int, int)[]
            {
                ("Receive Order", this.txtRONumber, 0, 0),
                ("Vendor", this.txtVendor, 0, 1),
                ("Purchase Order", this.txtPurchaseOrder, 0, 2),
                ("Location", this.lkLocation, 0, 3),
                ("Invoice Number", this.txtInvoiceNumber, 1, 0),
                ("Bill Date", this.deBillDate, 1, 1),
                ("Freight", this.seFreight, 1, 2),
                ("Total Items", this.txtTotalItems, 2, 0),
                ("Total Amount", this.txtTotalAmount, 2, 1),
                ("Comments", this.txtComments, 1, 3)
            };
            foreach (var (caption, editor, column, row) in fields)
            {
                var label = new DevExpress.XtraEditors.LabelControl { Text = caption, Location = new System.Drawing.Point(8 + column * 300, 12 + row * 32), Name = "lbl" + editor.GetType().Name + caption.Replace(" ", "") };
                editor.Location = new System.Drawing.Point(100 + column * 300, 8 + row * 32);
                editor.Size = new System.Drawing.Size(column == 1 && row == 3 ? 470 : 180, 24);
                this.pnlHeader.Controls.Add(label);
                this.pnlHeader.Controls.Add(editor);
            }
            this.txtRONumber.Name = "txtRONumber";
            this.txtVendor.Name = "txtVendor";
            this.txtPurchaseOrder.Name = "txtPurchaseOrder";
            this.lkLocation.Name = "lkLocation";
            this.txtInvoiceNumber.Name = "txtInvoiceNumber";
            this.deBillDate.Name = "deBillDate";
            this.seFreight.Name = "seFreight";
            this.txtComments.Name = "txtComments";
            this.txtTotalItems.Name = "txtTotalItems";
            this.txtTotalAmount.Name = "txtTotalAmount";
            // 
            // pnlProduct
            // 
            this.pnlProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProduct.Height = 36;
            this.pnlProduct.Name = "pnlProduct";
            this.lblProduct.Text = "Style Number";
            this.lblProduct.Location = new System.Drawing.Point(8, 10);
            this.lblProduct.Name = "lblProduct";
            this.txtProduct.Location = new System.Drawing.Point(100, 6);
            this.txtProduct.Size = new System.Drawing.Size(180, 24);
            this.txtProduct.Name = "txtProduct";
            this.txtProduct.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtProduct_KeyDown);
            this.btnAddProduct.Text = "Add";
            this.btnAddProduct.Name = "btnAddProduct";
            this.btnAddProduct.Location = new System.Drawing.Point(290, 5);
            this.btnAddProduct.Size = new System.Drawing.Size(80, 26);
            this.btnAddProduct.Click += new System.EventHandler(this.btnAddProduct_Click);
            this.btnDeleteLine.Text = "Delete Line";
            this.btnDeleteLine.Name = "btnDeleteLine";
            this.btnDeleteLine.Location = new System.Drawing.Point(376, 5);
            this.btnDeleteLine.Size = new System.Drawing.Size(90, 26);
            this.btnDeleteLine.Click += new System.EventHandler(this.btnDeleteLine_Click);
            this.pnlProduct.Controls.Add(this.lblProduct);
            this.pnlProduct.Controls.Add(this.txtProduct);
            this.pnlProduct.Controls.Add(this.btnAddProduct);
            this.pnlProduct.Controls.Add(this.btnDeleteLine);
            // 
            // gcDetails / gvDetails
            // 
            this.gcDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDetails.MainView = this.gvDetails;
            this.gcDetails.Name = "gcDetails";
            this.gvDetails.GridControl = this.gcDetails;
            this.gvDetails.Name = "gvDetails";
            this.gvDetails.OptionsView.ShowGroupPanel = false;
            this.gvDetails.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("product.styleNumber", "Style Number", 110, false),
                Column("product.title", "Title", 220, false),
                Column("qtyordered", "Ordered", 70, false),
                Column("qtyreceived", "Received", 70, true),
                Column("cost", "Cost", 80, true),
                Column("total", "Total", 90, false),
                this.colQtyAdjusted,
                this.colActuallyReceived
            });
            this.gvDetails.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gvDetails_CellValueChanged);
            // 
            // ReceiveOrderForm
            // 
            this.ClientSize = new System.Drawing.Size(920, 600);
            this.Controls.Add(this.gcDetails);
            this.Controls.Add(this.pnlProduct);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.pnlButtons);
            this.Name = "ReceiveOrderForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Receive Order";
            this.Load += new System.EventHandler(this.ReceiveOrderForm_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnPost;
        private DevExpress.XtraEditors.SimpleButton btnReceiveAll;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private DevExpress.XtraEditors.TextEdit txtRONumber;
        private DevExpress.XtraEditors.TextEdit txtVendor;
        private DevExpress.XtraEditors.TextEdit txtPurchaseOrder;
        private DevExpress.XtraEditors.LookUpEdit lkLocation;
        private DevExpress.XtraEditors.TextEdit txtInvoiceNumber;
        private DevExpress.XtraEditors.DateEdit deBillDate;
        private DevExpress.XtraEditors.SpinEdit seFreight;
        private DevExpress.XtraEditors.MemoEdit txtComments;
        private DevExpress.XtraEditors.TextEdit txtTotalItems;
        private DevExpress.XtraEditors.TextEdit txtTotalAmount;
        private DevExpress.XtraEditors.PanelControl pnlProduct;
        private DevExpress.XtraEditors.LabelControl lblProduct;
        private DevExpress.XtraEditors.TextEdit txtProduct;
        private DevExpress.XtraEditors.SimpleButton btnAddProduct;
        private DevExpress.XtraEditors.SimpleButton btnDeleteLine;
        private DevExpress.XtraGrid.GridControl gcDetails;
        private DevExpress.XtraGrid.Views.Grid.GridView gvDetails;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyAdjusted;
        private DevExpress.XtraGrid.Columns.GridColumn colActuallyReceived;
    }
}
