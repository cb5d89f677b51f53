namespace Galtefen.JSMS.Application.TabControls.Reports.Employees
{
    partial class EmployeeRankingsPanel
    {
        private System.ComponentModel.IContainer components = null;
        private Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid gridEmployeeRankings;
        private DevExpress.XtraEditors.PanelControl pnlFilters;
        private DevExpress.XtraEditors.LabelControl lblMinimum;
        private DevExpress.XtraEditors.SpinEdit seMinimum;
        private DevExpress.XtraEditors.CheckEdit ckInactiveEmployees;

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
            this.gridEmployeeRankings = new Galtefen.JSMS.Application.TabControls.SubControls.Reports.PeriodReportGrid();
            this.pnlFilters = new DevExpress.XtraEditors.PanelControl();
            this.lblMinimum = new DevExpress.XtraEditors.LabelControl();
            this.seMinimum = new DevExpress.XtraEditors.SpinEdit();
            this.ckInactiveEmployees = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEmployeeRankings
            // 
            this.gridEmployeeRankings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmployeeRankings.Name = "gridEmployeeRankings";
            this.gridEmployeeRankings.title = "Employee Rankings";
            // 
            // pnlFilters
            // 
            this.pnlFilters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFilters.Height = 36;
            this.pnlFilters.Name = "pnlFilters";
            this.pnlFilters.Controls.Add(this.lblMinimum);
            this.pnlFilters.Controls.Add(this.seMinimum);
            this.pnlFilters.Controls.Add(this.ckInactiveEmployees);
            // 
            // lblMinimum
            // 
            this.lblMinimum.Location = new System.Drawing.Point(8, 8);
            this.lblMinimum.Name = "lblMinimum";
            this.lblMinimum.Size = new System.Drawing.Size(60, 20);
            this.lblMinimum.Text = "Minimum:";
            // 
            // seMinimum
            // 
            this.seMinimum.Location = new System.Drawing.Point(76, 8);
            this.seMinimum.Name = "seMinimum";
            this.seMinimum.Size = new System.Drawing.Size(120, 20);
            this.seMinimum.EditValue = 0;
            this.seMinimum.EditValueChanged += new System.EventHandler(this.filter_Changed);
            // 
            // ckInactiveEmployees
            // 
            this.ckInactiveEmployees.Location = new System.Drawing.Point(204, 8);
            this.ckInactiveEmployees.Name = "ckInactiveEmployees";
            this.ckInactiveEmployees.Size = new System.Drawing.Size(160, 20);
            this.ckInactiveEmployees.Text = "Inactive employees";
            this.ckInactiveEmployees.CheckedChanged += new System.EventHandler(this.filter_Changed);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.gridEmployeeRankings);
            this.groupControl1.Controls.Add(this.pnlFilters);
            this.groupControl1.Text = "Employee Rankings";
            // 
            // EmployeeRankingsPanel
            // 
            this.Name = "EmployeeRankingsPanel";
            this.Size = new System.Drawing.Size(900, 600);
            this.groupControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
