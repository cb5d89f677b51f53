using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Galtefen.JSMS.Application
{
    partial class CustomerSearch
    {
        private TextEdit txtSearch;
        private SimpleButton sbSearch;
        private GridControl gcCustomers;
        private GridView gvCustomers;
        private SimpleButton sbNew;
        private SimpleButton sbSelect;
        private SimpleButton sbCancel;

        private void InitializeComponent()
        {
            txtSearch = new TextEdit();
            sbSearch = new SimpleButton();
            gcCustomers = new GridControl();
            gvCustomers = new GridView();
            sbNew = new SimpleButton();
            sbSelect = new SimpleButton();
            sbCancel = new SimpleButton();
            SuspendLayout();
            txtSearch.Name = "txtSearch";
            txtSearch.Location = new Point(12, 12);
            txtSearch.Size = new Size(560, 20);
            txtSearch.KeyDown += txtSearch_KeyDown;
            sbSearch.Name = "sbSearch";
            sbSearch.Text = "Search";
            sbSearch.Location = new Point(588, 10);
            sbSearch.Click += sbSearch_Click;
            gcCustomers.Name = "gcCustomers";
            gcCustomers.Location = new Point(12, 42);
            gcCustomers.Size = new Size(651, 330);
            gcCustomers.MainView = gvCustomers;
            gvCustomers.Name = "gvCustomers";
            gvCustomers.OptionsBehavior.Editable = false;
            gvCustomers.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "lastName", Caption = "Last Name", Visible = true, Width = 130 },
                new GridColumn { FieldName = "firstName", Caption = "First Name", Visible = true, Width = 130 },
                new GridColumn { FieldName = "company", Caption = "Company", Visible = true, Width = 130 },
                new GridColumn { FieldName = "email", Caption = "E-mail", Visible = true, Width = 150 },
                new GridColumn { FieldName = "maskCellPhone", Caption = "Phone", Visible = true, Width = 100 }
            });
            gvCustomers.DoubleClick += sbSelect_Click;
            sbNew.Name = "sbNew";
            sbNew.Text = "New Customer";
            sbNew.Location = new Point(12, 384);
            sbNew.Size = new Size(110, 23);
            sbNew.Click += sbNew_Click;
            sbSelect.Name = "sbSelect";
            sbSelect.Text = "Select";
            sbSelect.Location = new Point(507, 384);
            sbSelect.Click += sbSelect_Click;
            sbCancel.Name = "sbCancel";
            sbCancel.Text = "Cancel";
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Location = new Point(588, 384);
            ClientSize = new Size(675, 420);
            Controls.AddRange(new Control[] { txtSearch, sbSearch, gcCustomers, sbNew, sbSelect, sbCancel });
            CancelButton = sbCancel;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Customer Search";
            Name = "CustomerSearch";
            ResumeLayout(false);
        }
    }
}
