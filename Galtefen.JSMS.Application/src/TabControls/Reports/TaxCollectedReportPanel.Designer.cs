namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class TaxCollectedReportPanel
    {
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTaxCollected;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTaxByPayment;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridTaxRates;

        private void InitializeComponent()
        {
            this.gridTaxCollected = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridTaxByPayment = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.gridTaxRates = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridTaxCollected
            // 
            this.gridTaxCollected.Name = "gridTaxCollected";
            this.gridTaxCollected.title = "Tax Collected";
            // 
            // gridTaxByPayment
            // 
            this.gridTaxByPayment.Name = "gridTaxByPayment";
            this.gridTaxByPayment.title = "Tax Collected by Payment";
            // 
            // gridTaxRates
            // 
            this.gridTaxRates.Name = "gridTaxRates";
            this.gridTaxRates.title = "Tax Rates";
            // 
            // groupControl1
            // 
            this.groupControl1.Text = "Tax Collected";
            // 
            // TaxCollectedReportPanel
            // 
            this.Name = "TaxCollectedReportPanel";
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
