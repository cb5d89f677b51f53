/*
 * Grid list of product departments with code, name and Google product type columns that refuses to
 * delete a department whose canDelete returns false.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>The product departments (Products tab), edited in the grid.</summary>
    public class DepartmentList : ObjectListForm
    {
        public DepartmentList(AppSession session) : base(session, typeof(ProductDepartment), "Departments", true)
        {
            AddColumn(nameof(ProductDepartment.code), "Code");
            AddColumn(nameof(ProductDepartment.name), "Name");
            AddColumn(nameof(ProductDepartment.googleProductType), "Google Product Type");
        }

        protected override bool CanDelete(object item, out string message)
        {
            message = "This Department Cannot be Deleted because products refer to it.";
            // The cast relies on the list holding ProductDepartment objects, the type passed to
            // the base constructor.
            return ((ProductDepartment)item).canDelete();
        }
    }
}
