namespace Galtefen.JSMS.Application.Inventory.InterStoreTransfer
{
    partial class StoreTransfersListForm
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
            this.btnOpen = Button("btnOpen", "Open", 6, this.btnOpen_Click);
            this.btnClose = Button("btnClose", "Close", 112, this.btnClose_Click);
            this.pnlButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnOpen, this.btnClose });

            this.gcTransfers = new DevExpress.XtraGrid.GridControl { Name = "gcTransfers", Dock = System.Windows.Forms.DockStyle.Fill };
            this.gvTransfers = new DevExpress.XtraGrid.Views.Grid.GridView { Name = "gvTransfers" };
            this.gcTransfers.MainView = this.gvTransfers;
            this.gvTransfers.GridControl = this.gcTransfers;
            this.gvTransfers.OptionsBehavior.Editable = false;
            this.gvTransfers.OptionsView.ShowGroupPanel = false;
            this.gvTransfers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[]
            {
                Column("roNumber", "Transfer Number", 130),
                Column("type", "Type", 130),
                Column("TransferStatusText", "Status", 110),
                Column("RefStoreName", "Other Store", 150),
                Column("location.description", "Location", 120),
                Column("createdTime", "Created", 120),
                Column("SubmittedDate", "Sent / Received", 120),
                Column("totalQty", "Qty", 60),
                Column("isVoided", "Voided", 60)
            });
            this.gvTransfers.DoubleClick += new System.EventHandler(this.gvTransfers_DoubleClick);

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(980, 500);
            this.Controls.Add(this.gcTransfers);
            this.Controls.Add(this.pnlButtons);
            this.Name = "StoreTransfersListForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Store Transfers";
            this.Load += new System.EventHandler(this.StoreTransfersListForm_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnOpen;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcTransfers;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTransfers;
    }
}
