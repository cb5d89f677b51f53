namespace Galtefen.JSMS.Application.TabControls.Reports.Custom
{
    partial class SyretecInterfaceReportPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridSyretecLines;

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
            this.gridSyretecLines = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridSyretecLines
            // 
            this.gridSyretecLines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridSyretecLines.Name = "gridSyretecLines";
            this.gridSyretecLines.title = global::Galtefen.JSMS.Application.Properties.Resources.Interfase_Syretec;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridSyretecLines);
            this.groupControl1.Text = global::Galtefen.JSMS.Application.Properties.Resources.Interfase_Syretec;
            // 
            // SyretecInterfaceReportPanel
            // 
            this.Name = "SyretecInterfaceReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
