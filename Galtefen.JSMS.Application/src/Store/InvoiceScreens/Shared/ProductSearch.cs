/*
 * Shows a modal product list filled by text search and hands back a ResultsWidgit describing the
 * choice. Callers set the filter flags, multi-select and the gift certificate button before the
 * dialog opens, through showSelector or ShowSelectorForItemsThatCanHaveInventory, and
 * sbSearch_Click reads those flags on each search. Selecting turns the selected or focused rows
 * into one product id or, for several, a list of style numbers with WidgitId -1. If the dialog
 * closes without a choice, Result keeps its initial empty value.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application
{
    using ProductModel = Galtefen.JSMS.Business.Model.Product;

    /// <summary>
    /// The product selector of the sale, product, purchase order and transfer screens: products
    /// found by style number, title or vendor sku (active ones unless asked otherwise; only stock
    /// products when the caller takes inventory), one chosen or, where allowed, several. The sale
    /// screen may also offer a gift certificate instead of a product.
    /// </summary>
    public partial class ProductSearch : BaseForm
    {
        /// <summary>The id handed back for the gift certificate choice, which has no product.</summary>
        private const int GiftCertificateWidgitId = (int)InvoiceDetail.WidgetType.GiftCertificate;

        private readonly IAppSession _appSession;
        /// <summary>
        /// Read on every search, so it must be set before the dialog is shown.
        /// </summary>
        private bool _onlyItemsThatCanHaveInventory;
        private bool _includeInactive;

        public ProductSearch(IAppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
            // Hidden by default; only showSelector shows it, when the caller asks for gift
            // certificates.
            sbGiftCertificate.Visible = false;
        }

        /// <summary>
        /// Starts with a null WidgitId, which is what Cancel or closing the window hands back.
        /// </summary>
        public ResultsWidgit Result { get; private set; } = new ResultsWidgit();

        public static ResultsWidgit showSelector(AppSession session, IWin32Window owner, bool addingGiftCertificate = false,
            bool onlyItemsThatCanHaveInventory = false, bool includeInactive = false, bool allowMultiple = false)
        {
            using (var form = new ProductSearch(session))
            {
                form._onlyItemsThatCanHaveInventory = onlyItemsThatCanHaveInventory;
                form._includeInactive = includeInactive;
                form.sbGiftCertificate.Visible = addingGiftCertificate;
                // With MultiSelect off, the selected rows are just the focused row.
                form.gvProducts.OptionsSelection.MultiSelect = allowMultiple;
                form.ShowDialog(owner);
                return form.Result;
            }
        }

        /// <summary>One product that can hold inventory (the purchase order and transfer screens).</summary>
        public ResultsWidgit ShowSelectorForItemsThatCanHaveInventory(IWin32Window owner)
        {
            // Set on this instance before it opens; the inactive flag keeps its default false
            // here, so only active products are listed.
            _onlyItemsThatCanHaveInventory = true;
            ShowDialog(owner);
            return Result;
        }

        private void sbSearch_Click(object sender, EventArgs e)
        {
            // Trimmed so spaces around the typed text don't become part of the Contains match.
            var text = (txtSearch.Text ?? "").Trim();
            var query = _appSession.BeginUnitOfWork().Query<ProductModel>()
                .Where(p => p.styleNumber.Contains(text) || p.title.Contains(text) || p.vendorSku.Contains(text));
            if (!_includeInactive)
            {
                query = query.Where(p => p.Active);
            }
            // Only 500 rows, sorted by style number, are fetched; the stock-product filter runs
            // afterward in memory, so fewer than 500 may show even when more stock products exist.
            var products = query.OrderBy(p => p.styleNumber).Take(500).ToList();
            if (_onlyItemsThatCanHaveInventory)
            {
                products = products.Where(p => p.productType == ProductType.Product).ToList();
            }
            gcProducts.DataSource = products;
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                sbSearch_Click(sender, e);
                e.Handled = true;
            }
        }

        private void sbSelect_Click(object sender, EventArgs e)
        {
            // OfType drops any row handle whose row is not a product.
            var chosen = gvProducts.GetSelectedRows().Select(h => gvProducts.GetRow(h)).OfType<ProductModel>().ToList();
            // Falls back to the focused row when nothing is selected.
            if (chosen.Count == 0 && gvProducts.GetFocusedRow() is ProductModel focused)
            {
                chosen.Add(focused);
            }
            // With nothing chosen the dialog stays open and Result is unchanged.
            if (chosen.Count == 0) return;
            // For example three chosen rows give WidgitId -1 and their three style numbers in
            // skus, while one row gives its id and leaves skus empty.
            Result = chosen.Count == 1
                ? new ResultsWidgit { type = ResultsWidgit.WidgitType.Product, WidgitId = chosen[0].id }
                : new ResultsWidgit { type = ResultsWidgit.WidgitType.Product, WidgitId = -1, skus = chosen.Select(p => p.styleNumber).ToList() };
            DialogResult = DialogResult.OK;
        }

        private void sbGiftCertificate_Click(object sender, EventArgs e)
        {
            // The id is the gift certificate widget type's number, not a product id.
            Result = new ResultsWidgit { type = ResultsWidgit.WidgitType.GiftCertificate, WidgitId = GiftCertificateWidgitId };
            DialogResult = DialogResult.OK;
        }
    }
}
