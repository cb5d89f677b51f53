/*
 * Single named option of a product attribute, which itself owns aggregated links to products.
 * Saving an option stamps the parent attribute's modifiedTime. validate requires a name and a
 * parent attribute, and with a parent it checks every sibling option for an empty name.
 */
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductAttributeOption : BaseDOWithGid
    {
        private ProductAttribute _attribute;
        private string _name;

        public ProductAttributeOption(Session sess) : base(sess)
        {
        }

        [Association("ProductAttributeOptions"), Persistent("productAttributeId")]
        public ProductAttribute Attribute
        {
            get
            {
                return _attribute;
            }
            set
            {
                SetPropertyValue(nameof(Attribute), ref _attribute, value);
            }
        }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue(nameof(Name), ref _name, value);
            }
        }

        /// <summary>
        /// Aggregated makes the product links be deleted together with the option.
        /// </summary>
        [Association("ProductAttributeOptionProducts"), Aggregated]
        public XPCollection<ProductProductAttributeOption> Products
        {
            get
            {
                return GetCollection<ProductProductAttributeOption>(nameof(Products));
            }
        }

        /// <summary>
        /// Stamps the parent with the local current time so a saved option also marks its attribute
        /// as modified.
        /// </summary>
        protected override void OnSaving()
        {
            if (_attribute != null)
            {
                _attribute.modifiedTime = System.DateTime.Now;
            }
        }

        public override bool validate()
        {
            clearErrors();

            if (string.IsNullOrWhiteSpace(_name))
            {
                errors.Add("", "Name is required", nameof(Name));
            }

            if (_attribute == null)
            {
                errors.Add("", "Product Attribute is required", nameof(Attribute));
            }
            else
            {
                // Checks the parent's whole option list, which includes this option once it has
                // been added there.
                if (_attribute.Options.Any(op => string.IsNullOrEmpty(op.Name)))
                    errors.Add("", "Null or Blank Option Name.", nameof(Name));
            }

            return !errors.Any();
        }
    }
}
