/*
 * Edits one Product through the transactional base manager, whose current business object is
 * exposed as product. It wires the product's vendor, department, categories, related products and
 * suggested products from ids, objects or style numbers. ProductData is rebuilt over each new XPO
 * session in onNewSessionCreated, so lookups run against the current xpoSession. Before
 * committing, save copies shared fields onto any products in MultiProductList. saveAndCopy and
 * saveAndNew both commit and then start a fresh product, and saveAndCopy seeds it from the saved
 * one's values.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.Logger;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.Data;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business
{
    public class ProductDetailManager : TransactionalDetailManager<Product>
    {
        private ProductData _data;
        /// <summary>
        /// Other products that receive the current product's shared field values on save; when the
        /// list is empty, save skips the copy step.
        /// </summary>
        List<Product> _multiProds = new List<Product>(); 

        public ProductDetailManager(AppSession s) : base(s)
        {
            
        }

        public ProductDetailManager(AppSession s, Session sess) : base(s, sess)
        {
           
        }

        /// <summary>
        /// Needed for Multi-product Updates
        /// </summary>
        public List<Product> MultiProductList { get { return _multiProds; } set { _multiProds = value; } }

        /// <summary>
        /// Easy Access for MultiProduct. 
        /// </summary>
        public Product product { get { return bo; } }

        /// <summary>
        /// _data is set before the base method runs, so ProductData already points at the newly
        /// created session.
        /// </summary>
        public override void onNewSessionCreated()
        {
          
            _data = new ProductData(this.xpoSession);
            base.onNewSessionCreated();
        }

        public override void createNew()
        {
            

            // The base creates the new object first, so the defaults below apply to it.
            base.createNew();
            // The cast maps by underlying value, so the inventory ProductType and the model
            // ProductType must keep matching numbers.
            product.productType = (Model.ProductType)Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType.REGULAR;
            product.Active = true;
        }

        public void AssignVendor(object productVendorID)
        {
            // The vendor is cleared first, so null or a non-integer value leaves the product
            // without one. "12" or a boxed 12 selects vendor 12, while "abc" clears it.
            product.vendor = null;

            if (productVendorID == null)
                return;
            

            Int32 i;
            if (Int32.TryParse(productVendorID.ToString(),out i))
            {
                AssignVendor(i);
            }
        }

        public void AssignVendor(int productVendorID)
        {
            // The lookup result is assigned as it is.
            product.vendor = _data.getProductVendorById(productVendorID);
        }

        public void AssignDepartment(object productDepartmentID)
        {
            // Follows the same clear-then-parse rule as AssignVendor.
            product.department = null;

            if (productDepartmentID == null)
                return;
            
            

            Int32 i;
            if (Int32.TryParse(productDepartmentID.ToString(), out i))
            {
                AssignDepartment(i);
            }
        }

        public void AssignDepartment(int productDepartmentID)
        {
             product.department = _data.getProductDepartmentById(productDepartmentID);
        }

        public void AssignCategory(object productCategoryID)
        {
           

            int ival;

            // Unlike vendor and department, a null or unparsable value leaves the existing
            // categories untouched. A valid id is added to them rather than replacing them.
            if (productCategoryID != null && Int32.TryParse(productCategoryID.ToString(), out ival))
            {
                AssignCategory(ival); 
            }

                
        }

        public void AssignCategory(ProductCategory pc)
        {
            AssignCategory(pc.id);
        }

        public void AssignCategory(int productCategoryID)
        {
            // Appends to the current categories; the list overload replaces the whole set instead.
            product.productCategories.Add(_data.getProductCategoryById(productCategoryID));
        }

        /// <summary>
        /// Makes the product's categories match the id list. For example, current {1,2} with ids
        /// [2,3] removes 1, keeps 2 and adds 3.
        /// </summary>
        public void AssignCategory(List<int> productCategoryIDs)
        {

            //Look for ones to delete. 
            
            foreach(var removeItem in product.productCategories.ToList())
            {
                if (!productCategoryIDs.Contains(removeItem.id))
                {
                    product.productCategories.Remove(removeItem); 
                }
            }

            //Look for those to add.
            foreach (var currentItem in productCategoryIDs)
            {
                // Matches by id, so a category already present is not added twice.
                if (product.productCategories.FirstOrDefault(p => currentItem == p.id) == null)
                {
                    product.productCategories.Add(_data.getProductCategoryById(currentItem));
                }
            }
        }

        public void AssignRelatedProducts(string styleNumbers)
        {
            List<Product> v = new List<Product>();
            // Splits on commas and trims each entry, and style numbers with no matching product
            // are skipped. "A1, B2,ZZ" yields the products for A1 and B2 when ZZ matches nothing.
            foreach (var s in styleNumbers.Split(char.Parse(",")))
            {
                // This local product hides the product property inside the loop.
                var product = _data.getProductByStyleNumber(s.Trim());
                if (product != null)
                    v.Add(product);
            }
            AssignRelatedProducts(v);
        }

        public void AssignRelatedProducts(List<Product> products)
        {
            copyList<Product>(products, product.relatedProducts);
        }

        public void AssignSuggestedProducts(string styleNumbers)
        {
            List<Product> v = new List<Product>();
            foreach (var s in styleNumbers.Split(char.Parse(",")))
            {
                var product = _data.getProductByStyleNumber(s.Trim());
                if (product != null)
                    v.Add(product);
            }
            AssignSuggestedProducts(v);
        }

        public void AssignSuggestedProducts(List<Product> products)
        {
            copyList<Product>(products, product.suggestedProducts);
        }

        
        public DevExpress.Xpo.XPCollection<ProductLocation> availableLocations
        {
            get
            {
                // Built fresh on each read. With loading disabled, it holds only the locations
                // added from ProductData, bound to xpoSession.
                XPCollection<ProductLocation> coll = new XPCollection<ProductLocation>();
                coll.LoadingEnabled = false;
                coll.Session = xpoSession;
                coll.AddRange(_data.productLocationStorage.ToList());
                return coll;
            }
        }

        public List<ProductCategory> AvailableCategories
        {
           get { return _data.productCategoryStorage.ToList(); }
        }

        public void save()
        {
            // The copy runs first, so the copied values are in place before commitChanges.
            if (MultiProductList.Count > 0)
            {
                SaveAndCopyMulti(); 
            }
            commitChanges();
        }

        protected override void onChangesCommited()
        {
            base.onChangesCommited();
        }

        private void SaveAndCopyMulti()
        {
            foreach(var itemproduct in MultiProductList)
            {
                // Skips the list entry that is the current product itself, matched by id.
                if (itemproduct.id != product.id)
                {
                    itemproduct.cost = product.cost;
                    itemproduct.price = product.price;
                    itemproduct.title = product.title;
                    itemproduct.WebClassification = product.WebClassification;
                    itemproduct.WebDescription = product.WebDescription;
                    itemproduct.WebKeywords = product.WebKeywords;
                    itemproduct.WebMetaDescription = product.WebMetaDescription;
                    itemproduct.webQuantity = product.webQuantity;
                    itemproduct.WebTitle = product.WebTitle;
                    itemproduct.webVisible = product.webVisible;
                    // Categories are merged rather than replaced: the target keeps its own and
                    // gains any it lacks.
                    foreach(var currentCategory in product.productCategories)
                    {
                        if (!itemproduct.productCategories.Contains(currentCategory))
                            itemproduct.productCategories.Add(currentCategory);
                    }

                    // Vendor and department are copied only when set, so an empty source leaves
                    // the target's values.
                    if (product.vendor != null)
                    {
                        itemproduct.vendor = product.vendor;
                    }

                    if (product.department != null)
                    {
                        itemproduct.department = product.department;
                    }

                    itemproduct.Save();
                }
            }
        }

        public void saveAndCopy()
        {
            // Keeps a reference to the saved product. createNew swaps product for a new object, so
            // oldProdData still points at the saved one.
            var oldProdData = product;
            save();
            createNew();

            // The style number is not copied, so the new product starts without one and fails
            // validate until it is entered.
            product.title = oldProdData.title;
            product.cost = oldProdData.cost;
            product.description = oldProdData.description;
            product.price = oldProdData.price;
            product.suggestedRetail = oldProdData.suggestedRetail;
            product.title = oldProdData.title;
            product.WebClassification = oldProdData.WebClassification;
            product.WebDescription = oldProdData.WebDescription;
            product.WebKeywords = oldProdData.WebKeywords;
            product.WebMetaDescription = oldProdData.WebMetaDescription;
            product.webQuantity = oldProdData.webQuantity;
            product.WebTitle = oldProdData.WebTitle;
            product.webVisible = oldProdData.webVisible;
            product.productType = oldProdData.productType;

            AssignProductType(oldProdData.productType);

            // Vendor and department go through the id-based Assign methods, which look them up in
            // the current ProductData.
            if (oldProdData.vendor != null)
            {
                AssignVendor(oldProdData.vendor.id);
            }

            if (oldProdData.department != null)
            {
                AssignDepartment(oldProdData.department.id);
            }

            // Each category is added to the new product by id.
            foreach (var cat in oldProdData.productCategories)
            {
                AssignCategory(cat.id);
            }
        }                         

        private void AssignProductType(Model.ProductType productType)
        {
            product.productType = productType;
        }

        public void saveAndNew()
        {
            // The product is committed first; the new object then replaces it as product.
            save();
            createNew();
        }

        public ValidationErrors validate()
        {
            ValidationErrors v = new ValidationErrors();

            // Only the style number is checked; a null or empty one adds an error tied to the
            // styleNumber field.
            if (String.IsNullOrEmpty(product.styleNumber))
            {
                v.Add(1001, "Style Number is Required", "styleNumber");
            }

            return v;
        }

        public Product getItemOfTheWeek()
        {
            return null;
        }

        public Product getProductById(int p)
        {
            return _data.getProductById(p);
        }

        public void CopyDescToWebDesc()
        {
            product.WebDescription = product.description;
        }

        public void CopyTitleToWebTitle()
        {
            product.WebTitle = product.title;
        }

        public Product getProductByStyleNumber(string p)
        {
            return _data.getProductByStyleNumber(p);
        }

        public ProductImageType getProductImageType(int p)
        {
            return _data.getProductImageType(p);
        }

        public ProductImage getProductThumbnailImageByProdId(int prodId)
        {
            return _data.getProductThumbnailImageByProdId(prodId);
        }

        internal ProductImage getProductIPadImageByProdId(int prodId)
        {
            return _data.getProductIPadImageByProdId(prodId);
        }

        public Product getProductByGuid(Guid guid)
        {
            return _data.getProductByGuid(guid);
        }

        internal ProductImage getProductIPadImageByStyleNumber(string styleNumber)
        {
            return _data.getProductThumbnailImageByStyleNumber(styleNumber);
        }

        internal ProductImage getProductIPadImageByStyleNumber(string styleNumber, string type)
        {
            return _data.getProductThumbnailImageByStyleNumber(styleNumber, type);
        }

        public Product getActiveProductByStyleNumber(string styleNumber)
        {
            return _data.getActiveProductByStyleNumber(styleNumber);  
        }

        public List<PurchaseOrder> getCurrentPurchaseOrders(int id)
        {
            return _data.getAllCurrentPurchaseOrders(id);
        }

        public void addNewSerialNumber()
        {
            // The new serial record is linked both ways: its product is set, and it is added to
            // the product's collection.
            var newserial = new ProductSerialNumber(this.xpoSession);
            newserial.product = product;
            product.productSerialNumbers.Add(newserial);
        }

        public void deleteSerialNumber(ProductSerialNumber productSerialNumber)
        {
            product.productSerialNumbers.Remove(productSerialNumber);
        }

        public void addNewProductGroup(ProductList productList, string p)
        {
        }

        public List<Product> getAllSuggestedProducts()
        {
            return product.suggestedProducts.ToList();
        }

        /// <summary>
        /// Replaces all suggested products. Each one is re-fetched by id through ProductData over
        /// xpoSession rather than added as passed.
        /// </summary>
        public void addSuggestedProducts(List<Product> list)
        {
            // ToList takes a snapshot so removal doesn't disturb the enumeration.
            foreach (var prod in product.suggestedProducts.ToList())    //Remove all Suggested Products
            {
                product.suggestedProducts.Remove(prod);
            }

            foreach(var listItem in list)
            {
                product.suggestedProducts.Add(getProductById(listItem.id));
            }
        }

        public List<Product> getAllRelatedProducts()
        {
            return product.relatedProducts.ToList();
        }

        /// <summary>
        /// Same replace-by-id pattern as addSuggestedProducts, applied to related products.
        /// </summary>
        public void addRelatedProducts(List<Product> list)
        {
            foreach(var prod in product.relatedProducts.ToList())       // Remove all Related Products
            {
                product.relatedProducts.Remove(prod);
            }

            foreach (var listItem in list)
            {
                product.relatedProducts.Add(getProductById(listItem.id));
            }
        }
    }
}
