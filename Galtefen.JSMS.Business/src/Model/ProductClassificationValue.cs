/*
 * Links one product to one option of one classification, stored with columns productId,
 * productClassificationId and productClassificationOptionId. The validate method runs every check
 * and does not stop at the first failure. Each failure is recorded under a VF code, with the
 * property name constants as targets, so a caller can show several problems at once.
 */
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductClassificationValue : BaseDO
    {
        /// <summary>
        /// These constants are the property names passed to SetPropertyValue and used as error
        /// targets. They keep both in step if a property is renamed.
        /// </summary>
        public const string PropProductClassificationOption = nameof(ProductClassificationOption);
        private ProductClassificationOption _productClassificationOption;
        public const string PropProduct = nameof(Product);
        public const string PropProductClassification = nameof(ProductClassification);
        public const string VFProductClassificationOptionRequired = "VFProductClassificationOptionRequired";
        public const string VFProductIsRequired = "VFProductIsRequired";
        public const string VFMultipleValues = "VFMultipleValues";
        public const string VFProductClassificationRequired = "VFClassificationRequired";
        public const string VFOptionMustBeFromSetClassification = "VFOptionOutOfBounds";
        private Product _product;
        private ProductClassification _productClassification;

        public ProductClassificationValue(Session sess) : base(sess) { }


        [Persistent("productClassificationOptionId"), Association("ClassificationOptionProducts")]
        public ProductClassificationOption ProductClassificationOption
        {
            get { return _productClassificationOption; }
            set { SetPropertyValue(PropProductClassificationOption, ref _productClassificationOption, value); }
        }

        [Persistent("productId"), Association("ProductClassifications")]
        public Product Product
        {
            get { return _product; }
            set { SetPropertyValue(PropProduct, ref _product, value); }
        }

        [Persistent("productClassificationId"), Association("ProductClassificationProducts")]
        public ProductClassification ProductClassification
        {
            get { return _productClassification; }
            set { SetPropertyValue(PropProductClassification, ref _productClassification, value); }
        }

        public override bool validate()
        {
            // Clearing first makes each validate call report only the current state.
            errors.Clear();
            if (_productClassificationOption == null)
            {
                errors.Add(VFProductClassificationOptionRequired, "Option is required", PropProductClassificationOption);
            }
            if (_product == null)
            {
                errors.Add(VFProductIsRequired, "Product is required", PropProduct);
            }
            // Walks the product's other rows and fails if any of them, other than this one, points
            // to the same classification. For example, two rows for one product, both under
            // "Color", each report VFMultipleValues.
            if (_product != null && _productClassification != null && _product.Classifications.Any(pc => pc.ProductClassification == ProductClassification && pc != this))
            {
                errors.Add(VFMultipleValues, "Product has multiple rows for same classification", PropProduct);
            }
            if (_productClassification == null)
            {
                errors.Add(VFProductClassificationRequired, "Classification Is Required", PropProductClassification);
            }
            // The option must belong to the row's own classification. For example, a row under
            // "Size" holding an option from "Color" fails here. This check is skipped when either
            // side is missing, since those cases are already reported above.
            if (_productClassification != null && _productClassificationOption != null && _productClassification != _productClassificationOption.ProductClassification)
            {
                errors.Add(VFOptionMustBeFromSetClassification, "Option is not correct for set classification", PropProductClassificationOption);
            }

            // Returns true only when none of the five checks added an error.
            return !errors.Any();
        }
    }
}
