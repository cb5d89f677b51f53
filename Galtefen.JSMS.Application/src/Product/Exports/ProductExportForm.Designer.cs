namespace Galtefen.JSMS.Application.Exports
{
    partial class ProductExportForm
    {
        private DevExpress.XtraEditors.PanelControl pnlOptions;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraEditors.TextEdit txtDescription;
        private DevExpress.XtraEditors.CheckEdit ckIncludeTitle;
        private DevExpress.XtraEditors.CheckEdit ckIncludeDescription;
        private DevExpress.XtraEditors.CheckEdit ckIncludePrice;
        private DevExpress.XtraEditors.CheckEdit ckIncludeCost;
        private DevExpress.XtraEditors.CheckEdit ckIncludeImages;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraGrid.GridControl gcProducts;
        private DevExpress.XtraGrid.Views.Grid.GridView gvProducts;
        private DevExpress.XtraGrid.Columns.GridColumn colExport;
        private DevExpress.XtraGrid.Columns.GridColumn colStyleNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colVendor;
        private DevExpress.XtraGrid.Columns.GridColumn colDepartment;

        private void InitializeComponent()
        {
            this.pnlOptions = new DevExpress.XtraEditors.PanelControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.txtDescription = new DevExpress.XtraEditors.TextEdit();
            this.ckIncludeTitle = new DevExpress.XtraEditors.CheckEdit();
            this.ckIncludeDescription = new DevExpress.XtraEditors.CheckEdit();
            this.ckIncludePrice = new DevExpress.XtraEditors.CheckEdit();
            this.ckIncludeCost = new DevExpress.XtraEditors.CheckEdit();
            this.ckIncludeImages = new DevExpress.XtraEditors.CheckEdit();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.gcProducts = new DevExpress.XtraGrid.GridControl();
            this.gvProducts = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colExport = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStyleNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colVendor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDepartment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.pnlOptions.SuspendLayout();
            this.SuspendLayout();
            this.pnlOptions.Controls.Add(this.lblDescription);
            this.pnlOptions.Controls.Add(this.txtDescription);
            this.pnlOptions.Controls.Add(this.ckIncludeTitle);
            this.pnlOptions.Controls.Add(this.ckIncludeDescription);
            this.pnlOptions.Controls.Add(this.ckIncludePrice);
            this.pnlOptions.Controls.Add(this.ckIncludeCost);
            this.pnlOptions.Controls.Add(this.ckIncludeImages);
            this.pnlOptions.Controls.Add(this.btnExport);
            this.pnlOptions.Controls.Add(this.btnCancel);
            this.pnlOptions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlOptions.Name = "pnlOptions";
            this.pnlOptions.Size = new System.Drawing.Size(760, 100);
            this.lblDescription.Location = new System.Drawing.Point(8, 11);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Text = "File Description";
            this.txtDescription.Location = new System.Drawing.Point(100, 8);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(400, 20);
            this.ckIncludeTitle.Location = new System.Drawing.Point(8, 38);
            this.ckIncludeTitle.Name = "ckIncludeTitle";
            this.ckIncludeTitle.Properties.Caption = "Title";
            this.ckIncludeTitle.Checked = true;
            this.ckIncludeTitle.Size = new System.Drawing.Size(90, 19);
            this.ckIncludeDescription.Location = new System.Drawing.Point(104, 38);
            this.ckIncludeDescription.Name = "ckIncludeDescription";
            this.ckIncludeDescription.Properties.Caption = "Description";
            this.ckIncludeDescription.Checked = true;
            this.ckIncludeDescription.Size = new System.Drawing.Size(90, 19);
            this.ckIncludePrice.Location = new System.Drawing.Point(200, 38);
            this.ckIncludePrice.Name = "ckIncludePrice";
            this.ckIncludePrice.Properties.Caption = "Price";
            this.ckIncludePrice.Checked = true;
            this.ckIncludePrice.Size = new System.Drawing.Size(90, 19);
            this.ckIncludeCost.Location = new System.Drawing.Point(296, 38);
            this.ckIncludeCost.Name = "ckIncludeCost";
            this.ckIncludeCost.Properties.Caption = "Cost";
            this.ckIncludeCost.Size = new System.Drawing.Size(90, 19);
            this.ckIncludeImages.Location = new System.Drawing.Point(392, 38);
            this.ckIncludeImages.Name = "ckIncludeImages";
            this.ckIncludeImages.Properties.Caption = "Images";
            this.ckIncludeImages.Size = new System.Drawing.Size(90, 19);
            this.btnExport.Location = new System.Drawing.Point(8, 68);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 24);
            this.btnExport.Text = "Export";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnCancel.Location = new System.Drawing.Point(124, 68);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.gcProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProducts.MainView = this.gvProducts;
            this.gcProducts.Name = "gcProducts";
            this.gcProducts.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvProducts});
            this.gvProducts.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colExport,
            this.colStyleNumber,
            this.colTitle,
            this.colVendor,
            this.colDepartment});
            this.gvProducts.GridControl = this.gcProducts;
            this.gvProducts.Name = "gvProducts";
            this.gvProducts.OptionsView.ShowGroupPanel = false;
            this.colExport.Caption = "Export";
            this.colExport.FieldName = "export";
            this.colExport.Name = "colExport";
            this.colExport.Visible = true;
            this.colExport.Width = 50;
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
            this.colVendor.FieldName = "vendor";
            this.colVendor.Name = "colVendor";
            this.colVendor.OptionsColumn.AllowEdit = false;
            this.colVendor.Visible = true;
            this.colDepartment.Caption = "Department";
            this.colDepartment.FieldName = "department";
            this.colDepartment.Name = "colDepartment";
            this.colDepartment.OptionsColumn.AllowEdit = false;
            this.colDepartment.Visible = true;
            this.ClientSize = new System.Drawing.Size(760, 500);
            this.Controls.Add(this.gcProducts);
            this.Controls.Add(this.pnlOptions);
            this.Name = "ProductExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product Export";
            this.pnlOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
