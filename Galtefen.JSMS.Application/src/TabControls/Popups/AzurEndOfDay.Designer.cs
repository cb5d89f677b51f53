namespace Galtefen.JSMS.Application.TabControls.Popups
{
    partial class AzurEndOfDay
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnValidar;
        private DevExpress.XtraEditors.LabelControl lblResultado;
        private DevExpress.XtraGrid.GridControl gcPendientes;
        private DevExpress.XtraGrid.Views.Grid.GridView gvPendientes;
        private DevExpress.XtraGrid.Columns.GridColumn colFiscalNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colEstado;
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
            this.btnValidar = new DevExpress.XtraEditors.SimpleButton();
            this.lblResultado = new DevExpress.XtraEditors.LabelControl();
            this.gcPendientes = new DevExpress.XtraGrid.GridControl();
            this.gvPendientes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFiscalNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEstado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.btnValidar.Location = new System.Drawing.Point(12, 12);
            this.btnValidar.Name = "btnValidar";
            this.btnValidar.Size = new System.Drawing.Size(160, 23);
            this.btnValidar.Text = "Validar estados";
            this.btnValidar.Click += new System.EventHandler(this.btnValidar_Click);
            this.lblResultado.Location = new System.Drawing.Point(182, 17);
            this.lblResultado.Name = "lblResultado";
            this.gcPendientes.Location = new System.Drawing.Point(12, 44);
            this.gcPendientes.Name = "gcPendientes";
            this.gcPendientes.Size = new System.Drawing.Size(440, 220);
            this.gcPendientes.MainView = this.gvPendientes;
            this.gvPendientes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colFiscalNumber, this.colEstado });
            this.gvPendientes.OptionsBehavior.Editable = false;
            this.colFiscalNumber.Caption = "Factura";
            this.colFiscalNumber.FieldName = "fiscalNumber";
            this.colFiscalNumber.Visible = true;
            this.colEstado.Caption = "Estado";
            this.colEstado.FieldName = "estado";
            this.colEstado.Visible = true;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(377, 274);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 23);
            this.btnCerrar.Text = "Cerrar";
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(464, 309);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnValidar, this.lblResultado, this.gcPendientes, this.btnCerrar });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "AzurEndOfDay";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Cierre de día AZUR";
            this.ResumeLayout(false);
        }
    }
}
