namespace Galtefen.JSMS.Application.TabControls.Reports.Custom
{
    partial class RuaDetailedReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridRuaDetail;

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
            this.gridRuaDetail = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridRuaDetail
            // 
            this.gridRuaDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridRuaDetail.Name = "gridRuaDetail";
            this.gridRuaDetail.title = global::Galtefen.JSMS.Application.Properties.Resources.RUAInvoiceReportTitle;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridRuaDetail);
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.RUAInvoiceReportTitle;
            // 
            // RuaDetailedReportPanel
            // 
            this.Name = "RuaDetailedReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
