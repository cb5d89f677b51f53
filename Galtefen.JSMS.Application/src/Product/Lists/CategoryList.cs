/*
 * Grid list of product categories with code and name columns that refuses to delete a category
 * whose canDelete returns false.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>The product categories (Products tab), edited in the grid.</summary>
    public class CategoryList : ObjectListForm
    {
        public CategoryList(AppSession session) : base(session, typeof(ProductCategory), "Categories", true)
        {
            AddColumn(nameof(ProductCategory.code), "Code");
            AddColumn(nameof(ProductCategory.name), "Name");
        }

        protected override bool CanDelete(object item, out string message)
        {
            // The out message must be set on every path, so it is filled in before the check; it
            // only matters when the result is false.
            message = "This Category Cannot be Deleted because products refer to it.";
            return ((ProductCategory)item).canDelete();
        }
    }
}
