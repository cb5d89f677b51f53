namespace Galtefen.JSMS.Application.TabControls.Popups
{
    partial class FiscalPrintersListingForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcPrinters;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPrinters;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colIpAddress;
        private DevExpress.XtraGrid.Columns.GridColumn colPort;
        private DevExpress.XtraEditors.SimpleButton btnCloseDay;
        private DevExpress.XtraEditors.SimpleButton btnCerrar;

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
            this.gcPrinters = new DevExpress.XtraGrid.GridControl();
            this.gvPrinters = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIpAddress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPort = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCloseDay = new DevExpress.XtraEditors.SimpleButton();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.gcPrinters.Location = new System.Drawing.Point(12, 12);
            this.gcPrinters.Name = "gcPrinters";
            this.gcPrinters.Size = new System.Drawing.Size(440, 200);
            this.gcPrinters.MainView = this.gvPrinters;
            this.gvPrinters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colName, this.colIpAddress, this.colPort });
            this.gvPrinters.OptionsBehavior.Editable = false;
            this.colName.Caption = "Impresora";
            this.colName.FieldName = "Name";
            this.colName.Visible = true;
            this.colIpAddress.Caption = "Dirección";
            this.colIpAddress.FieldName = "IpAddress";
            this.colIpAddress.Visible = true;
            this.colPort.Caption = "Puerto";
            this.colPort.FieldName = "Port";
            this.colPort.Visible = true;
            this.btnCloseDay.Location = new System.Drawing.Point(12, 222);
            this.btnCloseDay.Name = "btnCloseDay";
            this.btnCloseDay.Size = new System.Drawing.Size(120, 23);
            this.btnCloseDay.Text = "Cerrar día (Z)";
            this.btnCloseDay.Click += new System.EventHandler(this.btnCloseDay_Click);
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(377, 222);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 23);
            this.btnCerrar.Text = "Cerrar";
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(464, 257);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.gcPrinters, this.btnCloseDay, this.btnCerrar });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FiscalPrintersListingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Impresoras fiscales";
            this.ResumeLayout(false);
        }
    }
}
