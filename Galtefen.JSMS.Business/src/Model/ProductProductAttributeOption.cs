/*
 * Joins a product to one attribute option, stored with columns productId and
 * productAttributeOptionId. Together these rows form a many-to-many link through the
 * "ProductAttributeOptionProducts" and "ProductAttributeOptions" associations.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductProductAttributeOption : BaseDO
    {
        /// <summary>
        /// These constants hold the property names passed to SetPropertyValue.
        /// </summary>
        public const string PropProductAttributeOption = nameof(ProductAttributeOption);
        private ProductAttributeOption _productAttributeOption;
        public const string PropProduct = nameof(Product);
        private Product _product;

        public ProductProductAttributeOption(Session sess) : base(sess) { }

        [Persistent("productAttributeOptionId"), Association("ProductAttributeOptionProducts")]
        public ProductAttributeOption ProductAttributeOption
        {
            get { return _productAttributeOption; }
            set { SetPropertyValue(PropProductAttributeOption, ref _productAttributeOption, value); }
        }

        [Persistent("productId"), Association("ProductAttributeOptions")]
        public Product Product
        {
            get { return _product; }
            set { SetPropertyValue(PropProduct, ref _product, value); }
        }
    }
}
