namespace Galtefen.JSMS.Application.TabControls.Reports.Goals
{
    partial class EmployeeGoalPerformanceSetup
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl lblSales;
        private DevExpress.XtraEditors.SpinEdit seSales;
        private DevExpress.XtraEditors.LabelControl lblADS;
        private DevExpress.XtraEditors.SpinEdit seADS;
        private DevExpress.XtraEditors.LabelControl lblUPT;
        private DevExpress.XtraEditors.SpinEdit seUPT;
        private DevExpress.XtraEditors.LabelControl lblAUR;
        private DevExpress.XtraEditors.SpinEdit seAUR;
        private DevExpress.XtraEditors.LabelControl lblConversion;
        private DevExpress.XtraEditors.SpinEdit seConversion;
        private DevExpress.XtraEditors.LabelControl lblStretch;
        private DevExpress.XtraEditors.SpinEdit seStretch;
        private DevExpress.XtraEditors.PanelControl pnlStoreGoals;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private Galtefen.JSMS.Application.Controls.JSMSGridControl gcEmployeeGoals;
        private DevExpress.XtraGrid.Views.Grid.GridView gvEmployeeGoals;
        private DevExpress.XtraEditors.SimpleButton btnSave;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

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
            this.lblSales = new DevExpress.XtraEditors.LabelControl();
            this.seSales = new DevExpress.XtraEditors.SpinEdit();
            this.lblADS = new DevExpress.XtraEditors.LabelControl();
            this.seADS = new DevExpress.XtraEditors.SpinEdit();
            this.lblUPT = new DevExpress.XtraEditors.LabelControl();
            this.seUPT = new DevExpress.XtraEditors.SpinEdit();
            this.lblAUR = new DevExpress.XtraEditors.LabelControl();
            this.seAUR = new DevExpress.XtraEditors.SpinEdit();
            this.lblConversion = new DevExpress.XtraEditors.LabelControl();
            this.seConversion = new DevExpress.XtraEditors.SpinEdit();
            this.lblStretch = new DevExpress.XtraEditors.LabelControl();
            this.seStretch = new DevExpress.XtraEditors.SpinEdit();
            this.pnlStoreGoals = new DevExpress.XtraEditors.PanelControl();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.gcEmployeeGoals = new Galtefen.JSMS.Application.Controls.JSMSGridControl();
            this.gvEmployeeGoals = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnSave = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // seSales
            // 
            this.lblSales.Location = new System.Drawing.Point(8, 13);
            this.lblSales.Name = "lblSales";
            this.lblSales.Text = "Sales goal:";
            this.seSales.Location = new System.Drawing.Point(138, 10);
            this.seSales.Name = "seSales";
            this.seSales.Size = new System.Drawing.Size(110, 20);
            this.pnlStoreGoals.Controls.Add(this.lblSales);
            this.pnlStoreGoals.Controls.Add(this.seSales);
            // 
            // seADS
            // 
            this.lblADS.Location = new System.Drawing.Point(268, 13);
            this.lblADS.Name = "lblADS";
            this.lblADS.Text = "ADS goal:";
            this.seADS.Location = new System.Drawing.Point(398, 10);
            this.seADS.Name = "seADS";
            this.seADS.Size = new System.Drawing.Size(110, 20);
            this.pnlStoreGoals.Controls.Add(this.lblADS);
            this.pnlStoreGoals.Controls.Add(this.seADS);
            // 
            // seUPT
            // 
            this.lblUPT.Location = new System.Drawing.Point(528, 13);
            this.lblUPT.Name = "lblUPT";
            this.lblUPT.Text = "UPT goal:";
            this.seUPT.Location = new System.Drawing.Point(658, 10);
            this.seUPT.Name = "seUPT";
            this.seUPT.Size = new System.Drawing.Size(110, 20);
            this.pnlStoreGoals.Controls.Add(this.lblUPT);
            this.pnlStoreGoals.Controls.Add(this.seUPT);
            // 
            // seAUR
            // 
            this.lblAUR.Location = new System.Drawing.Point(8, 43);
            this.lblAUR.Name = "lblAUR";
            this.lblAUR.Text = "AUR goal:";
            this.seAUR.Location = new System.Drawing.Point(138, 40);
            this.seAUR.Name = "seAUR";
            this.seAUR.Size = new System.Drawing.Size(110, 20);
            this.pnlStoreGoals.Controls.Add(this.lblAUR);
            this.pnlStoreGoals.Controls.Add(this.seAUR);
            // 
            // seConversion
            // 
            this.lblConversion.Location = new System.Drawing.Point(268, 43);
            this.lblConversion.Name = "lblConversion";
            this.lblConversion.Text = "Conversion goal (%):";
            this.seConversion.Location = new System.Drawing.Point(398, 40);
            this.seConversion.Name = "seConversion";
            this.seConversion.Size = new System.Drawing.Size(110, 20);
            this.pnlStoreGoals.Controls.Add(this.lblConversion);
            this.pnlStoreGoals.Controls.Add(this.seConversion);
            // 
            // seStretch
            // 
            this.lblStretch.Location = new System.Drawing.Point(528, 43);
            this.lblStretch.Name = "lblStretch";
            this.lblStretch.Text = "Stretch above goal (%):";
            this.seStretch.Location = new System.Drawing.Point(658, 40);
            this.seStretch.Name = "seStretch";
            this.seStretch.Size = new System.Drawing.Size(110, 20);
            this.pnlStoreGoals.Controls.Add(this.lblStretch);
            this.pnlStoreGoals.Controls.Add(this.seStretch);
            // 
            // pnlStoreGoals
            // 
            this.pnlStoreGoals.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlStoreGoals.Height = 72;
            this.pnlStoreGoals.Name = "pnlStoreGoals";
            // 
            // gcEmployeeGoals
            // 
            this.gcEmployeeGoals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEmployeeGoals.MainView = this.gvEmployeeGoals;
            this.gcEmployeeGoals.Name = "gcEmployeeGoals";
            this.gvEmployeeGoals.Name = "gvEmployeeGoals";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Height = 40;
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Controls.Add(this.btnSave);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.btnSave.Location = new System.Drawing.Point(596, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 24);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new System.Drawing.Point(684, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // EmployeeGoalPerformanceSetup
            // 
            this.ClientSize = new System.Drawing.Size(780, 480);
            this.Controls.Add(this.gcEmployeeGoals);
            this.Controls.Add(this.pnlStoreGoals);
            this.Controls.Add(this.pnlButtons);
            this.Name = "EmployeeGoalPerformanceSetup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
