using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Shipping
{
    partial class ChangeShippingAddressForm
    {
        private GridControl gcAddresses;
        private GridView gvAddresses;
        private SimpleButton btnAdd;
        private SimpleButton btnOk;
        private SimpleButton btnCancel;

        private void InitializeComponent()
        {
            gcAddresses = new GridControl();
            gvAddresses = new GridView();
            btnAdd = new SimpleButton();
            btnOk = new SimpleButton();
            btnCancel = new SimpleButton();
            SuspendLayout();
            gcAddresses.Name = "gcAddresses";
            gcAddresses.Location = new Point(12, 12);
            gcAddresses.Size = new Size(676, 260);
            gcAddresses.MainView = gvAddresses;
            gvAddresses.Name = "gvAddresses";
            gvAddresses.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = nameof(CustomerAddress.addressDescription), Caption = "Description", Visible = true },
                new GridColumn { FieldName = nameof(CustomerAddress.name), Caption = "Name", Visible = true },
                new GridColumn { FieldName = nameof(CustomerAddress.address1), Caption = "Address 1", Visible = true },
                new GridColumn { FieldName = nameof(CustomerAddress.address2), Caption = "Address 2", Visible = true },
                new GridColumn { FieldName = nameof(CustomerAddress.zipCode), Caption = "Zip", Visible = true },
                new GridColumn { FieldName = nameof(CustomerAddress.phoneNumber), Caption = "Phone", Visible = true }
            });
            btnAdd.Name = "btnAdd";
            btnAdd.Text = "New Address";
            btnAdd.Location = new Point(12, 284);
            btnAdd.Size = new Size(100, 23);
            btnAdd.Click += btnAdd_Click;
            btnOk.Name = "btnOk";
            btnOk.Text = "OK";
            btnOk.Location = new Point(532, 284);
            btnOk.Click += btnOk_Click;
            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(613, 284);
            ClientSize = new Size(700, 320);
            Controls.AddRange(new Control[] { gcAddresses, btnAdd, btnOk, btnCancel });
            CancelButton = btnCancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ChangeShippingAddressForm";
            ResumeLayout(false);
        }
    }
}
