/*
 * Shows the product list rows in a read-only grid where several rows can be selected;
 * getSelectedItems reads that selection back. selectedItemTranslate turns a row into its Product
 * through the list's own session. A double-click on a Product opens the product detail dialog,
 * registered for stepping through the list while it is open, and the list is refreshed after the
 * dialog closes. The data collection is created once, when a session is set.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.Charm.Common.TaxCalculation;
using Galtefen.JSMS.Application.Controls;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Localization;

namespace Galtefen.JSMS.Application.Lists;

/// <summary>
/// The Products tab's product list (the viewProductList rows), whose selected rows the tab's
/// label and product exports take.
/// </summary>
public class ProductListView : BaseListViewControl
{
    private readonly JSMSGridControl gcProducts;
    private readonly GridView gvProducts;

    public ProductListView()
    {
        gcProducts = new JSMSGridControl { Name = "gcProducts", Dock = DockStyle.Fill };
        gvProducts = new GridView { Name = "gvProducts" };
        gcProducts.MainView = gvProducts;
        gvProducts.OptionsBehavior.Editable = false;
        // Multi-select lets getSelectedItems return more than one row.
        gvProducts.OptionsSelection.MultiSelect = true;
        foreach (var field in new[] { nameof(ProductList.styleNumber), nameof(ProductList.title), nameof(ProductList.vendor), nameof(ProductList.department), nameof(ProductList.price), nameof(ProductList.qtyOnHand), nameof(ProductList.qtyOnOrder) })
        {
            gvProducts.Columns.Add(new GridColumn { FieldName = field, Visible = true });
        }
        Controls.Add(gcProducts);
        gcProducts.BringToFront();
        // Acts only when the item is a Product; selectedItemTranslate is what maps a ProductList
        // row to one.
        ListViewItemDoubleClicked += (sender, item) =>
        {
            if (item is Business.Model.Product product)
            {
                openProduct(product);
            }
        };
    }

    /// <summary>A row stands for its product, which the product screen shows.</summary>
    public override object selectedItemTranslate(object value)
    {
        // Loads the Product by the row's id in the collection's own session. Before the collection
        // exists, or for a value that is not a ProductList row, the value is returned unchanged.
        return value is ProductList row && dataSource != null ? dataSource.Session.GetObjectByKey<Business.Model.Product>(row.id) : value;
    }

    /// <summary>Opens the product screen on the row, stepping through the list with Next and Previous.</summary>
    private void openProduct(Business.Model.Product product)
    {
        using (var detailView = new Galtefen.JSMS.Application.Product.ProductDetailView(was))
        {
            detailView.loadProduct(product);
            // Registered before the dialog opens and unregistered after it closes, so stepping
            // through the list works only while it is shown.
            manageScrollableDetailView(detailView);
            detailView.ShowDialog(this);
            unManagerScrollableDetailView(detailView);
        }
        // Refreshes so edits made in the dialog show in the list.
        refreshData();
    }

    public IAppSession AppSession { get; set; }

    public ILocalizationHelper LocalizationHelper { get; set; }

    public ITaxCalculator taxCalculator { get; set; }

    /// <summary>The product of the selected row, when the owner loads it.</summary>
    public Business.Model.Product Product { get; set; }

    /// <summary>The rows the user has selected.</summary>
    public List<ProductList> getSelectedItems()
    {
        var items = new List<ProductList>();
        // Handles whose row is not a ProductList are skipped; with nothing selected the list comes
        // back empty.
        foreach (var rowHandle in gvProducts.GetSelectedRows())
        {
            if (gvProducts.GetRow(rowHandle) is ProductList row)
            {
                items.Add(row);
            }
        }
        return items;
    }

    protected override void onAppSessionSet()
    {
        base.onAppSessionSet();
        // Builds the data source only once, and only when a session is present.
        if (was == null || dataSource != null)
        {
            return;
        }
        // A collection on a new unit of work with no criteria, so every row of the list is read.
        dataSource = new XPCollection(was.BeginUnitOfWork(), typeof(ProductList));
        manageGrid(gcProducts);
    }
}
