namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class TaxCollectedReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTaxCollected;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTaxByPayment;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTaxRates;
        private System.Windows.Forms.TableLayoutPanel tlpReports;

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
            this.gridTaxCollected = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridTaxByPayment = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridTaxRates = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.tlpReports = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridTaxCollected
            // 
            this.gridTaxCollected.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaxCollected.Name = "gridTaxCollected";
            this.gridTaxCollected.title = "Tax Collected";
            // 
            // gridTaxByPayment
            // 
            this.gridTaxByPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaxByPayment.Name = "gridTaxByPayment";
            this.gridTaxByPayment.title = "Tax Collected by Payment";
            // 
            // gridTaxRates
            // 
            this.gridTaxRates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridTaxRates.Name = "gridTaxRates";
            this.gridTaxRates.title = "Tax Rates";
            // 
            // tlpReports
            // 
            this.tlpReports.ColumnCount = 1;
            this.tlpReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReports.RowCount = 3;
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33F));
            this.tlpReports.Controls.Add(this.gridTaxCollected, 0, 0);
            this.tlpReports.Controls.Add(this.gridTaxByPayment, 0, 1);
            this.tlpReports.Controls.Add(this.gridTaxRates, 0, 2);
            this.tlpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReports.Name = "tlpReports";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tlpReports);
            this.groupControl1.Text = "Tax Collected";
            // 
            // TaxCollectedReportPanel
            // 
            this.Name = "TaxCollectedReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
