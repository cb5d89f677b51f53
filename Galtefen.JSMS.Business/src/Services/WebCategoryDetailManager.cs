/*
 * Edits which product categories and departments belong to one WebCategory. The constructor opens
 * its own Session, builds WebData and ProductData on it, and loads the category by id. The
 * available lists, the is*Selected tests and the set* changes all work on objects from that same
 * session. Save writes the category back.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Data;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Collections.Generic;
using System.Linq;


namespace Galtefen.JSMS.Business.Services
{
    public class WebCategoryDetailManager
    {
        private Session xpoSession;
        private AppSession _appSession;
        private WebCategory _webCategory;
        private WebData _webData;
        private ProductData _productData;

        public WebCategoryDetailManager(AppSession s, int id)
        {
            xpoSession = new Session(s.dataLayer);
            _appSession = s;
            _webData = new WebData(xpoSession);
            _productData = new ProductData(xpoSession);
            // Null when no object has this key; the selection methods and Save then fail with a
            // null reference.
            _webCategory = xpoSession.GetObjectByKey<WebCategory>(id);
        }

        public WebCategory webCategory { get { return _webCategory; } }

        public XPCollection<WebCategory> availableParents
        {
            get
            {
                // The category itself is removed so it is not offered as its own parent.
                XPCollection<WebCategory> list = _webData.getAllWebCategories();
                if (list.Contains(_webCategory))
                {
                    list.Remove(_webCategory);
                }
                return list;
            }
        }

        /// <summary>
        /// Each read calls ProductData again; the id-based overloads below search these lists.
        /// </summary>
        public IList<ProductVendor> availableVendors { get { return _productData.getAllProductVendors(); } }
        public IList<ProductDepartment> availableDepartments { get { return _productData.getAllProductDepartments(); } }
        public IList<ProductCategory> availableCategories { get { return _productData.getAllProductCategories(); } }

        public bool isVendorSelected(int vendorId)
        {
            // First throws InvalidOperationException when no entry has the id; the category and
            // department overloads behave the same way.
            return isVendorSelected(availableVendors.First(e => e.id == vendorId));
        }

        public bool isVendorSelected(ProductVendor v)
        {
            return false;
        }

        public bool isCategorySelected(int id)
        {
            return isCategorySelected(availableCategories.First(e => e.id == id));
        }

        public bool isCategorySelected(ProductCategory c)
        {
            return _webCategory.productCategories.Contains(c);
        }

        public bool isDepartmentSelected(int id)
        {
            return isDepartmentSelected(availableDepartments.First(e => e.id == id));
        }

        public bool isDepartmentSelected(ProductDepartment d)
        {
            return _webCategory.productDepartments.Contains(d);
        }

        public void setVendor(int vendorId, bool selected)
        {
            setVendor(availableVendors.First(e => e.id == vendorId), selected);
        }

        public void setVendor(ProductVendor v, bool selected)
        {
        }

        public void setCategory(int categoryId, bool selected)
        {
            setCategory(availableCategories.First(e => e.id == categoryId), selected);
        }

        public void setCategory(ProductCategory v, bool selected)
        {
            // Add runs only when the item is absent and Remove only when it is present, so
            // repeating a call changes nothing, e.g. selecting an already selected category adds
            // it only once.
            if (selected && !isCategorySelected(v)) { _webCategory.productCategories.Add(v); }
            if (!selected && isCategorySelected(v)) { _webCategory.productCategories.Remove(v); }
        }

        public void setDepartment(int departmentId, bool selected)
        {
            setDepartment(availableDepartments.First(e => e.id == departmentId), selected);
        }

        public void setDepartment(ProductDepartment v, bool selected)
        {
            // Departments follow the same repeat-proof rule as categories.
            if (selected && !isDepartmentSelected(v)) { _webCategory.productDepartments.Add(v); }
            if (!selected && isDepartmentSelected(v)) { _webCategory.productDepartments.Remove(v); }
        }

        public void Save()
        {
            // Changes made through setCategory and setDepartment are written only here; until then
            // they exist only on the loaded objects in this session.
            _webCategory.Save();
        }
    }
}
