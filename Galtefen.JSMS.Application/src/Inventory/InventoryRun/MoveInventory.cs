/*
 * Builds a list of products and quantities to move, entered by style number or imported from a
 * clipboard paste, with one line per product. Load opens a single unit of work that MoveManager
 * and the import dialog share. Move checks both locations, then asks MoveManager whether the
 * source location holds every quantity. Only then does it book the move, commit and clear the
 * list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Inventory.InventoryRun;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>
    /// Moves stock from one location to another: the products to move (typed by style number or
    /// pasted from Excel) with their quantities. Move checks that the source location holds each
    /// quantity and books one posted move adjustment per product (MoveManager).
    /// </summary>
    public partial class MoveInventory : BaseForm
    {
        private readonly AppSession _appSession;
        /// <summary>
        /// The unit of work is created in Load, not in the constructor, and is used for the whole
        /// life of the form.
        /// </summary>
        private UnitOfWork _uow;
        private MoveManager _moveManager;
        private readonly BindingList<ProductMove> _items = new BindingList<ProductMove>();

        public MoveInventory(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }

        private void MoveInventory_Load(object sender, EventArgs e)
        {
            _uow = _appSession.BeginUnitOfWork();
            _moveManager = new MoveManager(_uow, _appSession);
            var locations = _uow.Query<ProductLocation>().OrderBy(l => l.description).ToList();
            lkFrom.Properties.DataSource = locations;
            // ToList gives the To lookup its own list, which holds the same location objects as
            // the From lookup.
            lkTo.Properties.DataSource = locations.ToList();
            // Only the From location gets a default, so the user must always choose the To
            // location.
            lkFrom.EditValue = _moveManager.getDefaultLocation();
            gcItems.DataSource = _items;
        }

        private ProductLocation FromLocation => lkFrom.EditValue as ProductLocation;

        private ProductLocation ToLocation => lkTo.EditValue as ProductLocation;

        private void AddItem(Business.Model.Product product, int qty)
        {
            // Products are merged by id. For example, adding a product with 2 and then with 3
            // leaves a single line with 5. Changing qty on an existing element does not add or
            // remove anything in the BindingList, so the grid is refreshed explicitly.
            var existing = _items.FirstOrDefault(i => i.prd.id == product.id);
            if (existing != null)
            {
                existing.qty += qty;
                gcItems.RefreshDataSource();
            }
            else
            {
                _items.Add(new ProductMove(product, qty));
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var product = _moveManager.getProductByStyleNumber(txtStyleNumber.Text.Trim());
            if (product == null)
            {
                XtraMessageBox.Show(this, Properties.Resources.ReceiveOrderForm_AddProductToReceivedOrder_Product_not_found, Text);
                return;
            }
            // Convert.ToInt32 on a decimal rounds half to even, so 2.5 becomes 2 and 0.4 becomes
            // 0, and 0 is then rejected.
            var qty = Convert.ToInt32(seQty.Value);
            if (qty <= 0)
            {
                XtraMessageBox.Show(this, "The quantity to move must be more than 0.", Text);
                return;
            }
            AddItem(product, qty);
            // The style number box is cleared and focused again, ready for the next entry.
            txtStyleNumber.Text = "";
            txtStyleNumber.Focus();
        }

        private void txtStyleNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btnAdd_Click(sender, e);
                // Handled stops Enter from being processed any further once it has acted as Add.
                e.Handled = true;
            }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            if (gvItems.GetFocusedRow() is ProductMove item)
            {
                _items.Remove(item);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            using (var import = new MoveInventoryExcelImport(_uow))
            {
                if (import.ShowDialog(this) == DialogResult.OK && import.Items != null)
                {
                    // Imported rows without a product are skipped, and the rest merge with the
                    // lines already in the list.
                    foreach (var item in import.Items.Where(i => i.Product != null))
                    {
                        AddItem(item.Product, item.Qty);
                    }
                }
            }
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            // This commits a qty that is still in the cell editor before anything is checked.
            gvItems.CloseEditor();
            if (FromLocation == null || ToLocation == null)
            {
                XtraMessageBox.Show(this, "Please select the locations to move from and to.", Text);
                return;
            }
            if (FromLocation.id == ToLocation.id)
            {
                XtraMessageBox.Show(this, "Can't move from same location to same location", Text);
                return;
            }
            if (!_items.Any())
            {
                return;
            }
            // The flags are cleared first, so after a failed check the refreshed grid shows only
            // marks from this check.
            var items = _items.ToList();
            items.ForEach(i => i.qtyError = false);
            if (!_moveManager.canMoveAllProdQty(items, FromLocation.id, ToLocation.id))
            {
                gcItems.RefreshDataSource();
                XtraMessageBox.Show(this, "The location to move from does not hold the quantity of the marked products.", Text);
                return;
            }
            // The list is cleared only after the move and the commit succeed. If either throws,
            // the lines stay in the list.
            _moveManager.moveProduct(items, FromLocation.id, ToLocation.id, txtComments.Text);
            _uow.CommitChanges();
            _items.Clear();
            XtraMessageBox.Show(this, "Inventory moved.", Text);
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
