using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    partial class InvoiceLogViewForm
    {
        private GridControl gcLog;
        private GridView gvLog;
        private SimpleButton btnClose;

        private void InitializeComponent()
        {
            gcLog = new GridControl();
            gvLog = new GridView();
            btnClose = new SimpleButton();
            SuspendLayout();
            gcLog.Name = "gcLog";
            gcLog.Location = new Point(12, 12);
            gcLog.Size = new Size(676, 380);
            gcLog.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gcLog.MainView = gvLog;
            gvLog.Name = "gvLog";
            gvLog.OptionsBehavior.Editable = false;
            gvLog.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = nameof(InvoiceLog.dateTime), Caption = "Time", Visible = true, Width = 140 },
                new GridColumn { FieldName = nameof(InvoiceLog.type), Caption = "Type", Visible = true, Width = 80 },
                new GridColumn { FieldName = nameof(InvoiceLog.message), Caption = "Message", Visible = true, Width = 430 }
            });
            btnClose.Name = "btnClose";
            btnClose.Text = "Close";
            btnClose.DialogResult = DialogResult.Cancel;
            btnClose.Location = new Point(613, 404);
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(700, 440);
            Controls.AddRange(new Control[] { gcLog, btnClose });
            CancelButton = btnClose;
            MinimizeBox = false;
            Name = "InvoiceLogViewForm";
            ResumeLayout(false);
        }
    }
}
