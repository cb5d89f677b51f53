namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class StackedReportPanel
    {
        private System.ComponentModel.IContainer components = null;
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
            this.tlpReports = new System.Windows.Forms.TableLayoutPanel();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpReports
            // 
            this.tlpReports.ColumnCount = 1;
            this.tlpReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpReports.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReports.Name = "tlpReports";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.tlpReports);
            // 
            // StackedReportPanel
            // 
            this.Name = "StackedReportPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
