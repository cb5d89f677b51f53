namespace Galtefen.JSMS.Application.LabelExport
{
    partial class LabelExportForm
    {
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl gcLabels;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLabels;
        private DevExpress.XtraGrid.Columns.GridColumn colPrint;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyToPrint;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;
        private DevExpress.XtraGrid.Columns.GridColumn colQtyOnHand;

        private void InitializeComponent()
        {
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gcLabels = new DevExpress.XtraGrid.GridControl();
            this.gvLabels = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyToPrint = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colQtyOnHand = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnExport);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(760, 40);
            this.btnExport.Location = new System.Drawing.Point(8, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 24);
            this.btnExport.Text = "Export Labels";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnCancel.Location = new System.Drawing.Point(124, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.gcLabels.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcLabels.MainView = this.gvLabels;
            this.gcLabels.Name = "gcLabels";
            this.gcLabels.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvLabels});
            this.gvLabels.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPrint,
            this.colQtyToPrint,
            this.colStyleNumber,
            this.colTitle,
            this.colVendor,
            this.colDepartment,
            this.colQtyOnHand});
            this.gvLabels.GridControl = this.gcLabels;
            this.gvLabels.Name = "gvLabels";
            this.gvLabels.OptionsView.ShowGroupPanel = false;
            this.colPrint.Caption = "Print";
            this.colPrint.FieldName = "print";
            this.colPrint.Name = "colPrint";
            this.colPrint.Visible = true;
            this.colPrint.Width = 50;
            this.colQtyToPrint.Caption = "Labels";
            this.colQtyToPrint.FieldName = "qtyToPrint";
            this.colQtyToPrint.Name = "colQtyToPrint";
            this.colQtyToPrint.Visible = true;
            this.colQtyToPrint.Width = 60;
            this.colStyleNumber.Caption = "Style Number";
            this.colStyleNumber.FieldName = "styleNumber";
            this.colStyleNumber.Name = "colStyleNumber";
            this.colStyleNumber.OptionsColumn.AllowEdit = false;
            this.colStyleNumber.Visible = true;
            this.colTitle.Caption = "Title";
            this.colTitle.FieldName = "title";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.Visible = true;
            this.colTitle.Width = 200;
            this.colVendor.Caption = "Vendor";
            this.colVendor.FieldName = "vendor.name";
            this.colVendor.Name = "colVendor";
            this.colVendor.OptionsColumn.AllowEdit = false;
            this.colVendor.Visible = true;
            this.colDepartment.Caption = "Department";
            this.colDepartment.FieldName = "department.name";
            this.colDepartment.Name = "colDepartment";
            this.colDepartment.OptionsColumn.AllowEdit = false;
            this.colDepartment.Visible = true;
            this.colQtyOnHand.Caption = "On Hand";
            this.colQtyOnHand.FieldName = "qtyOnHand";
            this.colQtyOnHand.Name = "colQtyOnHand";
            this.colQtyOnHand.OptionsColumn.AllowEdit = false;
            this.colQtyOnHand.Visible = true;
            this.ClientSize = new System.Drawing.Size(760, 460);
            this.Controls.Add(this.gcLabels);
            this.Controls.Add(this.pnlButtons);
            this.Name = "LabelExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Label Export";
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
