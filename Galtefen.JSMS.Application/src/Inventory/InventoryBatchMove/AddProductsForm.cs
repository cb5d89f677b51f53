/*
 * A modal dialog lets the user pick a book and then one of that book's sheets, and returns the
 * products listed on the chosen sheet. The constructor attaches both lookup collections to the
 * caller's session and loads them. Picking a book narrows the sheet list to that book and clears
 * the sheet choice. The add button is enabled only while a Sheet is selected. Clicking it turns
 * each sheet item's product Gid into a Product and closes the dialog with OK. ShowForm wraps this
 * and returns an empty list if the dialog closes without adding.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Inventory.InventoryBatchMove
{
    using Product = Galtefen.JSMS.Business.Model.Product;
    public partial class AddProductsForm : DevExpress.XtraEditors.XtraForm
    {
        private Session _sess;

        public List<Product> SelectedProducts { get; private set; }

        public AddProductsForm(Session sess)
        {
            _sess = sess;
            SelectedProducts = new List<Product>();
            InitializeComponent();

            // The designer creates both collections without a session and with loading off, so the
            // session is assigned before loading is switched on and Load is called.
            this.xpCollectionSheets.Session = _sess;
            this.xpCollectionBooks.Session = _sess;

            this.xpCollectionSheets.LoadingEnabled = true;
            this.xpCollectionBooks.LoadingEnabled = true;

            this.xpCollectionSheets.Load();
            this.xpCollectionBooks.Load();

            this.sbAdd.Enabled = false;
        }

        public static List<Product> ShowForm(Session sess, IWin32Window parent)
        {
            using (AddProductsForm frm = new AddProductsForm(sess))
            {
                frm.ShowDialog(parent);

                // The list is read after ShowDialog returns and before the form is disposed; the
                // caller keeps the reference.
                return frm.SelectedProducts;
            }
        }

        private void leBook_EditValueChanged(object sender, EventArgs e)
        {
            var selectedBook = leBook.EditValue as Book;

            // When no Book is chosen, selectedBook is null and the filter compares each sheet's
            // book with null.
            this.xpCollectionSheets.Filter = XPQuery<Sheet>.TransformExpression(this.xpCollectionSheets.Session, sheet => sheet.book == selectedBook);

            // Clearing the sheet raises leSheet_EditValueChanged, which disables add until a sheet
            // of the new book is picked.
            this.leSheet.EditValue = null;
        }

        private void leSheet_EditValueChanged(object sender, EventArgs e)
        {
            if (leSheet.EditValue is Sheet)
            {
                this.sbAdd.Enabled = true;
            }
            else
            {
                this.sbAdd.Enabled = false;
            }
        }

        private void sbAdd_Click(object sender, EventArgs e)
        {
            var selectedSheet = leSheet.EditValue as Sheet;
            if (selectedSheet != null)
            {
                this.SelectedProducts.Clear();
                // One query runs per sheet item. A Gid with no matching Product is skipped, and a
                // Gid that appears twice adds the product twice.
                foreach (var gid in selectedSheet.sheetItems.Select(s => s.ProductGid))
                {
                    var product = selectedSheet.Session.Query<Product>().FirstOrDefault(p => p.Gid == gid);
                    if (product != null)
                    {
                        this.SelectedProducts.Add(product);
                    }
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Select a book and sheet 1st");
            }
        }

    }
}
