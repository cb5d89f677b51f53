namespace Galtefen.JSMS.Application.TabControls.Popups.Ultra
{
    partial class TipoDeCambioPanel
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.GridControl gcTipos;
        private DevExpress.XtraGrid.Views.Grid.GridView gvTipos;
        private DevExpress.XtraGrid.Columns.GridColumn colMoneda;
        private DevExpress.XtraGrid.Columns.GridColumn colDescripcion;
        private DevExpress.XtraGrid.Columns.GridColumn colTipo;
        private DevExpress.XtraGrid.Columns.GridColumn colModificado;
        private DevExpress.XtraEditors.SimpleButton btnGuardar;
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
            this.gcTipos = new DevExpress.XtraGrid.GridControl();
            this.gvTipos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colMoneda = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDescripcion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colModificado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.gcTipos.Location = new System.Drawing.Point(12, 12);
            this.gcTipos.Name = "gcTipos";
            this.gcTipos.Size = new System.Drawing.Size(440, 200);
            this.gcTipos.MainView = this.gvTipos;
            this.gvTipos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { this.colMoneda, this.colDescripcion, this.colTipo, this.colModificado });
            this.colMoneda.Caption = "Moneda";
            this.colMoneda.FieldName = "ForeignCurrency.Code";
            this.colMoneda.OptionsColumn.AllowEdit = false;
            this.colMoneda.Visible = true;
            this.colDescripcion.Caption = "Descripción";
            this.colDescripcion.FieldName = "ForeignCurrency.Descrip";
            this.colDescripcion.OptionsColumn.AllowEdit = false;
            this.colDescripcion.Visible = true;
            this.colTipo.Caption = "Tipo de cambio";
            this.colTipo.FieldName = "Rate";
            this.colTipo.Visible = true;
            this.colModificado.Caption = "Modificado";
            this.colModificado.FieldName = "LastModifiedDate";
            this.colModificado.OptionsColumn.AllowEdit = false;
            this.colModificado.Visible = true;
            this.btnGuardar.Location = new System.Drawing.Point(296, 222);
            this.btnGuardar.Name = "btnGuardar";
            this.btnGuardar.Size = new System.Drawing.Size(75, 23);
            this.btnGuardar.Text = "Guardar";
            this.btnGuardar.Click += new System.EventHandler(this.btnGuardar_Click);
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(377, 222);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 23);
            this.btnCerrar.Text = "Cerrar";
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(464, 257);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.gcTipos, this.btnGuardar, this.btnCerrar });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "TipoDeCambioPanel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tipo de cambio";
            this.ResumeLayout(false);
        }
    }
}
