namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class SalesByClassificationReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridSalesByClassification;
        private DevExpress.XtraEditors.PanelControl pnlFilters;
        private DevExpress.XtraEditors.LabelControl lblClassification;
        private DevExpress.XtraEditors.LookUpEdit lkClassification;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridSalesByClassification = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.pnlFilters = new DevExpress.XtraEditors.PanelControl();
            this.lblClassification = new DevExpress.XtraEditors.LabelControl();
            this.lkClassification = new DevExpress.XtraEditors.LookUpEdit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridSalesByClassification
            // 
            this.gridSalesByClassification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSalesByClassification.Name = "gridSalesByClassification";
            this.gridSalesByClassification.title = "Sales by Classification";
            // 
            // pnlFilters
            // 
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilters.Height = 36;
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Controls.Add(this.lblClassification);
            this.pnlFilters.Controls.Add(this.lkClassification);
            // 
            // lblClassification
            // 
            this.lblClassification.Location = new System.Drawing.Point(8, 8);
            this.lblClassification.Name = "lblClassification";
            this.lblClassification.Size = new System.Drawing.Size(80, 20);
            this.lblClassification.Text = "Classification:";
            // 
            // lkClassification
            // 
            this.lkClassification.Location = new System.Drawing.Point(96, 8);
            this.lkClassification.Name = "lkClassification";
            this.lkClassification.Size = new System.Drawing.Size(250, 20);
            this.lkClassification.Properties.NullText = "";
            this.lkClassification.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridSalesByClassification);
            this.groupControl1.Controls.Add(this.pnlFilters);
            this.groupControl1.Text = "Sales by Classification";
            // 
            // SalesByClassificationReportPanel
            // 
            this.Name = "SalesByClassificationReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
