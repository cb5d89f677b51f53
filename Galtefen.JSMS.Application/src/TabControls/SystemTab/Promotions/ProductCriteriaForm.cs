/*
 * Edits a ProductFilterCriteria through working copies. The include and exclude filters are copied
 * into FilterRow lists that the two grids bind to, and nothing reaches the caller's criteria until
 * OK runs WriteTo on it. Load fills the type list and editors from the criteria. UpdateVisibility
 * then enables the simple text box or the advanced panel according to the chosen type. Test writes
 * the editors into a fresh criteria object, so it reflects unsaved edits without touching the
 * original.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Helpers.Filters.Products;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.SystemTab.Promotions
{
    /// <summary>
    /// Edits the products a promotion filter takes: its name and type (all products, a list of
    /// style numbers or of prefixes, a regular expression, or the advanced include and exclude
    /// filters on style number and vendor). OK writes the editors onto the criteria the caller
    /// handed in; Cancel leaves it as it was. Test tells whether a style number and vendor match
    /// the criteria as edited, and which of the store's products do.
    /// </summary>
    public partial class ProductCriteriaForm : BaseForm
    {
        private readonly ProductFilterCriteria _criteria;
        private readonly IAppSession _appSession;
        private readonly Promotion _promotion;
        /// <summary>
        /// Built in the constructor from the criteria's filters. The grids edit these rows
        /// directly, and the add and remove buttons change the list and then refresh their grid.
        /// </summary>
        private readonly List<FilterRow> _includes;
        private readonly List<FilterRow> _excludes;

        /// <summary>One include or exclude filter as the grids edit it.</summary>
        public class FilterRow
        {
            public FilterTypes StyleNumberFilterType { get; set; }
            /// <summary>
            /// Starts as an empty string, so a newly added row has usable filter text; AsDefinition
            /// still turns a null back into an empty string.
            /// </summary>
            public string StyleNumberFilter { get; set; } = "";
            public FilterTypes VendorFilterType { get; set; }
            public string VendorFilter { get; set; } = "";

            public FilterRow() { }

            public FilterRow(ProductFilterDefinition definition)
            {
                StyleNumberFilterType = definition.StyleNumberFilter.Type;
                StyleNumberFilter = definition.StyleNumberFilter.FilterString;
                VendorFilterType = definition.VendorFilter.Type;
                VendorFilter = definition.VendorFilter.FilterString;
            }

            /// <summary>
            /// Builds new definition objects on each call, so the lists written by WriteTo never
            /// share instances with the rows.
            /// </summary>
            public ProductFilterDefinition AsDefinition() => new ProductFilterDefinition
            {
                StyleNumberFilter = new StringFilterDefinition { Type = StyleNumberFilterType, FilterString = StyleNumberFilter ?? "" },
                VendorFilter = new StringFilterDefinition { Type = VendorFilterType, FilterString = VendorFilter ?? "" }
            };
        }

        public ProductCriteriaForm(ProductFilterCriteria criteria, IAppSession appSession, Promotion promotion = null)
        {
            _criteria = criteria;
            _appSession = appSession;
            _promotion = promotion;
            // Copied before InitializeComponent and bound at Load. Edits to these lists leave
            // criteria.IncludeFilters as it was until WriteTo replaces it with a new list.
            _includes = criteria.IncludeFilters.Select(f => new FilterRow(f)).ToList();
            _excludes = criteria.ExcludeFilters.Select(f => new FilterRow(f)).ToList();
            InitializeComponent();
        }

        private void ProductCriteriaForm_Load(object sender, EventArgs e)
        {
            if (_promotion != null)
            {
                // The promotion's ToString supplies the rest of the title text.
                Text = "Products of " + _promotion;
            }
            cbType.Properties.Items.AddRange(new object[]
            {
                ProductFilterCriteriaType.AllProducts, ProductFilterCriteriaType.StyleNumberList, ProductFilterCriteriaType.StylePrefix,
                ProductFilterCriteriaType.StyleNumberRegex, ProductFilterCriteriaType.AdvancedFilter, ProductFilterCriteriaType.NoProducts
            });
            txtName.EditValue = _criteria.Name;
            cbType.EditValue = _criteria.Type;
            txtSimple.EditValue = _criteria.SimpleFilterCriteria;
            chkAllMustMatch.Checked = _criteria.AllMustMatch;
            gcIncludes.DataSource = _includes;
            gcExcludes.DataSource = _excludes;
            UpdateVisibility();
        }

        private void UpdateVisibility()
        {
            // A value that is not a ProductFilterCriteriaType, such as null, counts as
            // AdvancedFilter, the same fallback WriteTo uses.
            var type = cbType.EditValue is ProductFilterCriteriaType t ? t : ProductFilterCriteriaType.AdvancedFilter;
            var advanced = type == ProductFilterCriteriaType.AdvancedFilter;
            // The text box applies only to the list, prefix and regex types: AllProducts,
            // NoProducts and AdvancedFilter disable it, and only AdvancedFilter enables the
            // include and exclude panel.
            txtSimple.Enabled = !advanced && type != ProductFilterCriteriaType.AllProducts && type != ProductFilterCriteriaType.NoProducts;
            pnlAdvanced.Enabled = advanced;
        }

        private void cbType_EditValueChanged(object sender, EventArgs e) => UpdateVisibility();

        /// <summary>Writes the editors onto the given criteria.</summary>
        private void WriteTo(ProductFilterCriteria criteria)
        {
            // Closing the active cell editors commits any value still being typed into a FilterRow
            // before the rows are converted.
            gvIncludes.CloseEditor();
            gvExcludes.CloseEditor();
            criteria.Name = txtName.Text;
            criteria.Type = cbType.EditValue is ProductFilterCriteriaType t ? t : ProductFilterCriteriaType.AdvancedFilter;
            criteria.SimpleFilterCriteria = txtSimple.Text;
            criteria.AllMustMatch = chkAllMustMatch.Checked;
            criteria.IncludeFilters = _includes.Select(r => r.AsDefinition()).ToList();
            criteria.ExcludeFilters = _excludes.Select(r => r.AsDefinition()).ToList();
        }

        private void btnAddInclude_Click(object sender, EventArgs e)
        {
            _includes.Add(new FilterRow());
            gcIncludes.RefreshDataSource();
        }

        private void btnRemoveInclude_Click(object sender, EventArgs e)
        {
            // Does nothing when no row is focused; the focused row is removed from the list by
            // reference.
            if (gvIncludes.GetFocusedRow() is FilterRow row)
            {
                _includes.Remove(row);
                gcIncludes.RefreshDataSource();
            }
        }

        private void btnAddExclude_Click(object sender, EventArgs e)
        {
            _excludes.Add(new FilterRow());
            gcExcludes.RefreshDataSource();
        }

        private void btnRemoveExclude_Click(object sender, EventArgs e)
        {
            if (gvExcludes.GetFocusedRow() is FilterRow row)
            {
                _excludes.Remove(row);
                gcExcludes.RefreshDataSource();
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // A fresh criteria receives the editors, so the test uses unsaved edits and leaves
            // _criteria unchanged.
            var edited = new ProductFilterCriteria();
            WriteTo(edited);
            var matches = edited.IsMatch(txtTestStyle.Text, txtTestVendor.Text);
            var matchingProducts = new List<string>();
            // Without a session only the single style and vendor test runs, and the product list
            // reads "none".
            if (_appSession != null)
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // Every product is loaded and checked in memory with the same IsMatch used
                    // above, passing the vendor's name or null when there is no vendor. At most
                    // the first 50 matching style numbers are kept.
                    matchingProducts = uow.Query<Business.Model.Product>().ToList()
                        .Where(p => edited.IsMatch(p.styleNumber, p.vendor?.name))
                        .Select(p => p.styleNumber)
                        .Take(50)
                        .ToList();
                }
            }
            // For example, a match with products A1 and A2 shows "Matches   Products that match:
            // A1, A2".
            lblTestResult.Text = (matches ? "Matches" : "Does not match") + "   Products that match: " +
                (matchingProducts.Any() ? string.Join(", ", matchingProducts) : "none");
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only this path changes the caller's object; Cancel closes without writing.
            WriteTo(_criteria);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
