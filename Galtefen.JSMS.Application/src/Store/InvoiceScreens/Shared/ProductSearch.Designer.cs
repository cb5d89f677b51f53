using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Galtefen.JSMS.Application
{
    partial class ProductSearch
    {
        private TextEdit txtSearch;
        private SimpleButton sbSearch;
        private GridControl gcProducts;
        private GridView gvProducts;
        private SimpleButton sbGiftCertificate;
        private SimpleButton sbSelect;
        private SimpleButton sbCancel;

        private void InitializeComponent()
        {
            txtSearch = new TextEdit();
            sbSearch = new SimpleButton();
            gcProducts = new GridControl();
            gvProducts = new GridView();
            sbGiftCertificate = new SimpleButton();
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
            gcProducts.Name = "gcProducts";
            gcProducts.Location = new Point(12, 42);
            gcProducts.Size = new Size(651, 330);
            gcProducts.MainView = gvProducts;
            gvProducts.Name = "gvProducts";
            gvProducts.OptionsBehavior.Editable = false;
            gvProducts.Columns.AddRange(new[]
            {
                new GridColumn { FieldName = "styleNumber", Caption = "Style #", Visible = true, Width = 120 },
                new GridColumn { FieldName = "title", Caption = "Title", Visible = true, Width = 300 },
                new GridColumn { FieldName = "vendorSku", Caption = "Vendor Sku", Visible = true, Width = 110 },
                new GridColumn { FieldName = "price", Caption = "Price", Visible = true, Width = 90 }
            });
            gvProducts.DoubleClick += sbSelect_Click;
            sbGiftCertificate.Name = "sbGiftCertificate";
            sbGiftCertificate.Text = "Gift Certificate";
            sbGiftCertificate.Location = new Point(12, 384);
            sbGiftCertificate.Size = new Size(110, 23);
            sbGiftCertificate.Click += sbGiftCertificate_Click;
            sbSelect.Name = "sbSelect";
            sbSelect.Text = "Select";
            sbSelect.Location = new Point(507, 384);
            sbSelect.Click += sbSelect_Click;
            sbCancel.Name = "sbCancel";
            sbCancel.Text = "Cancel";
            sbCancel.DialogResult = DialogResult.Cancel;
            sbCancel.Location = new Point(588, 384);
            ClientSize = new Size(675, 420);
            Controls.AddRange(new Control[] { txtSearch, sbSearch, gcProducts, sbGiftCertificate, sbSelect, sbCancel });
            CancelButton = sbCancel;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Product Search";
            Name = "ProductSearch";
            ResumeLayout(false);
        }
    }
}
