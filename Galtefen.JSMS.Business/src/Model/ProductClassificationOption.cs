/*
 * Models one selectable value of a product classification and checks it before it is saved.
 * validate first clears earlier errors, then adds a keyed message for each rule that fails: the
 * value is blank, the classification is missing, or another option in the same classification has
 * an equal value. It returns true only when no error was added.
 */
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// One selectable value within a classification; the value rows of products using it are
    /// aggregated and deleted with it.
    /// </summary>
    public class ProductClassificationOption : BaseDOWithGid
    {
        private ProductClassification _productClassification;
        private string _value;

        /// <summary>
        /// These strings are the keys given to errors.Add, so renaming them changes the keys that
        /// callers see.
        /// </summary>
        public const string VFValueIsRequired = "VFValueIsRequired";
        public const string VFProductClassificationIsRequired = "VFPCIsRequired";
        public const string VFDuplicateValue = "VFDuplciateValue";

        public ProductClassificationOption (Session sess) : base (sess) {}

        [
            Association("ProductClassificationOptions"),
            Persistent("productClassificationId")
        ]
        public ProductClassification ProductClassification
        {
            get { return _productClassification; }
            set { SetPropertyValue("ProductClassification", ref _productClassification, value); }
        }

        public string Value
        {
            get { return _value; }
            set { SetPropertyValue("Value", ref _value, value); }
        }

        [Association("ClassificationOptionProducts"), Aggregated]
        public XPCollection<ProductClassificationValue> Products
        {
            get { return GetCollection<ProductClassificationValue>(nameof(Products)); }
        }

        /// <summary>
        /// Value and owning classification are both required.
        /// </summary>
        public override bool validate()
        {
            // Without this reset, errors from an earlier call would remain and keep the result
            // false after the input was fixed.
            clearErrors();

            if (string.IsNullOrWhiteSpace(_value))
            {
                errors.Add(VFValueIsRequired, "Value is required", nameof(Value));
            }

            if (_productClassification == null)
            {
                errors.Add(VFProductClassificationIsRequired, "Product classification is required", nameof(ProductClassification));
            }
            else
            {
                // Values must be unique within a classification.
                var duplicate = _productClassification.Options.Any(op => op.Value == Value && op != this);
                // The match is exact and case-sensitive, and it skips this object, so an option
                // already in Options never counts itself as a duplicate.
                if (duplicate)
                {
                    errors.Add(VFDuplicateValue, "Value already exists in this classification", nameof(Value));
                }
            }

            return !errors.Any();
        }

    }
}
