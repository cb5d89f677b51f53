using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Business.Model.Store;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class InvoiceUsoCFDISelection
    {
        private GridControl gcUsos;
        private GridView gvUsos;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            gcUsos = new GridControl();
            gvUsos = new GridView();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            gcUsos.Name = "gcUsos";
            gcUsos.Location = new Point(12, 12);
            gcUsos.Size = new Size(376, 220);
            gcUsos.MainView = gvUsos;
            gvUsos.Name = "gvUsos";
            gvUsos.OptionsBehavior.Editable = false;
            gvUsos.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = nameof(UsoCFDI.Code), Caption = "Code", Visible = true, Width = 80 },
                new GridColumn { FieldName = nameof(UsoCFDI.Description), Caption = "Uso CFDI", Visible = true, Width = 270 }
            });
            gvUsos.DoubleClick += btnOk_Click;
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.Location = new Point(232, 244);
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 244);
            ClientSize = new Size(400, 280);
            Controls.AddRange(new Control[] { gcUsos, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Uso CFDI";
            Name = "InvoiceUsoCFDISelection";
            ResumeLayout(false);
        }
    }
}
