using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Business.Model.Store;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class InvoiceClassSelection
    {
        private GridControl gcClasses;
        private GridView gvClasses;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            gcClasses = new GridControl();
            gvClasses = new GridView();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            gcClasses.Name = "gcClasses";
            gcClasses.Location = new Point(12, 12);
            gcClasses.Size = new Size(376, 220);
            gcClasses.MainView = gvClasses;
            gvClasses.Name = "gvClasses";
            gvClasses.OptionsBehavior.Editable = false;
            gvClasses.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = nameof(InvoiceClass.Code), Caption = "Code", Visible = true, Width = 80 },
                new GridColumn { FieldName = nameof(InvoiceClass.Name), Caption = "Class", Visible = true, Width = 270 }
            });
            gvClasses.DoubleClick += btnOk_Click;
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.Location = new Point(232, 244);
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(313, 244);
            ClientSize = new Size(400, 280);
            Controls.AddRange(new Control[] { gcClasses, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Invoice Class";
            Name = "InvoiceClassSelection";
            ResumeLayout(false);
        }
    }
}
