namespace Galtefen.JSMS.Application.Inventory.InventoryBatchMove
{
    partial class InventoryBatchMoveForm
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
            var button = new DevExpress.XtraEditors.SimpleButton { Name = name, Text = text, Location = new System.Drawing.Point(x, y), Size = new System.Drawing.Size(110, 26) };
            button.Click += click;
            return button;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTop = new DevExpress.XtraEditors.PanelControl { Name = "pnlTop", Dock = System.Windows.Forms.DockStyle.Top, Height = 80 };
            this.lkSource = new DevExpress.XtraEditors.LookUpEdit { Name = "lkSource", Location = new System.Drawing.Point(110, 8), Size = new System.Drawing.Size(180, 24) };
            this.lkSource.Properties.DisplayMember = "description";
            this.lkSource.EditValueChanged += new System.EventHandler(this.lkSource_EditValueChanged);
            this.lkDestination = new DevExpress.XtraEditors.LookUpEdit { Name = "lkDestination", Location = new System.Drawing.Point(400, 8), Size = new System.Drawing.Size(180, 24) };
            this.lkDestination.Properties.DisplayMember = "description";
            this.btnAddDestination = Button("btnAddDestination", "Add Destination", 590, 7, this.btnAddDestination_Click);
            this.txtStyleNumber = new DevExpress.XtraEditors.TextEdit { Name = "txtStyleNumber", Location = new System.Drawing.Point(110, 44), Size = new System.Drawing.Size(180, 24) };
            this.btnAddStyle = Button("btnAddStyle", "Add Product", 296, 43, this.btnAddStyle_Click);
            this.btnAddFromSheet = Button("btnAddFromSheet", "Add From Sheet", 412, 43, this.btnAddFromSheet_Click);
            this.btnFill = Button("btnFill", "Fill To Max", 528, 43, this.btnFill_Click);
            this.btnMove = Button("btnMove", "Move", 644, 43, this.btnMove_Click);
            this.btnClose = Button("btnClose", "Close", 760, 43, this.btnClose_Click);
            this.pnlTop.Controls.AddRange(new System.Windows.Forms.Control[]
            {
                new DevExpress.XtraEditors.LabelControl { Name = "lblSource", Text = "From Location", Location = new System.Drawing.Point(8, 12) },
                new DevExpress.XtraEditors.LabelControl { Name = "lblDestination", Text = "To Location", Location = new System.Drawing.Point(310, 12) },
                new DevExpress.XtraEditors.LabelControl { Name = "lblStyleNumber", Text = "Style Number", Location = new System.Drawing.Point(8, 48) },
                this.lkSource, this.lkDestination, this.btnAddDestination, this.txtStyleNumber, this.btnAddStyle, this.btnAddFromSheet, this.btnFill, this.btnMove, this.btnClose
            });

            this.gcMoves = new DevExpress.XtraGrid.GridControl { Name = "gcMoves", Dock = System.Windows.Forms.DockStyle.Fill };
            this.bgvMoves = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView { Name = "bgvMoves" };
            this.gcMoves.MainView = this.bgvMoves;
            this.bgvMoves.GridControl = this.gcMoves;
            this.bgvMoves.OptionsView.ShowGroupPanel = false;
            this.bandProduct = new DevExpress.XtraGrid.Views.BandedGrid.GridBand { Name = "bandProduct", Caption = "Product", Width = 300 };
            this.colStyleNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn { Name = "colStyleNumber", FieldName = "StyleNumber", Caption = "Style Number", Width = 110, Visible = true };
            this.colStyleNumber.OptionsColumn.AllowEdit = false;
            this.colTitle = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn { Name = "colTitle", FieldName = "Title", Caption = "Title", Width = 190, Visible = true };
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.bgvMoves.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colStyleNumber, this.colTitle });
            this.bgvMoves.Bands.Add(this.bandProduct);
            this.bandProduct.Columns.Add(this.colStyleNumber);
            this.bandProduct.Columns.Add(this.colTitle);
            this.bgvMoves.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.bgvMoves_CellValueChanged);

            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.gcMoves);
            this.Controls.Add(this.pnlTop);
            this.Name = "InventoryBatchMoveForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Inventory Batch Move";
            this.Load += new System.EventHandler(this.InventoryBatchMoveForm_Load);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl pnlTop;
        private DevExpress.XtraEditors.LookUpEdit lkSource;
        private DevExpress.XtraEditors.LookUpEdit lkDestination;
        private DevExpress.XtraEditors.SimpleButton btnAddDestination;
        private DevExpress.XtraEditors.TextEdit txtStyleNumber;
        private DevExpress.XtraEditors.SimpleButton btnAddStyle;
        private DevExpress.XtraEditors.SimpleButton btnAddFromSheet;
        private DevExpress.XtraEditors.SimpleButton btnFill;
        private DevExpress.XtraEditors.SimpleButton btnMove;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraGrid.GridControl gcMoves;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView bgvMoves;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand bandProduct;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colStyleNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colTitle;
    }
}
