namespace Galtefen.JSMS.Application.TabControls.Popups
{
    partial class ConnectClarisa
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnConectar;
        private DevExpress.XtraEditors.MemoEdit memoRespuesta;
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
            this.btnConectar = new DevExpress.XtraEditors.SimpleButton();
            this.memoRespuesta = new DevExpress.XtraEditors.MemoEdit();
            this.btnCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            this.btnConectar.Location = new System.Drawing.Point(12, 12);
            this.btnConectar.Name = "btnConectar";
            this.btnConectar.Size = new System.Drawing.Size(160, 23);
            this.btnConectar.Text = "Conectar";
            this.btnConectar.Click += new System.EventHandler(this.btnConectar_Click);
            this.memoRespuesta.Location = new System.Drawing.Point(12, 44);
            this.memoRespuesta.Name = "memoRespuesta";
            this.memoRespuesta.Size = new System.Drawing.Size(360, 120);
            this.memoRespuesta.Properties.ReadOnly = true;
            this.btnCerrar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCerrar.Location = new System.Drawing.Point(297, 174);
            this.btnCerrar.Name = "btnCerrar";
            this.btnCerrar.Size = new System.Drawing.Size(75, 23);
            this.btnCerrar.Text = "Cerrar";
            this.CancelButton = this.btnCerrar;
            this.ClientSize = new System.Drawing.Size(384, 209);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.btnConectar, this.memoRespuesta, this.btnCerrar });
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ConnectClarisa";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conectar Clarisa";
            this.ResumeLayout(false);
        }
    }
}
