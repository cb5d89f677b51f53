namespace Galtefen.JSMS.Application.TabControls.Reports
{
    partial class EmployeePerformancePanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.EmployeePeformanceGrid employeePeformanceGrid1;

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
            this.employeePeformanceGrid1 = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.EmployeePeformanceGrid();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // employeePeformanceGrid1
            // 
            this.employeePeformanceGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.employeePeformanceGrid1.Name = "employeePeformanceGrid1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.employeePeformanceGrid1);
            this.groupControl1.Text = "";
            // 
            // EmployeePerformancePanel
            // 
            this.Name = "EmployeePerformancePanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
