/*
 * Persisted record that holds a web quantity for one product and refuses to be saved unless a
 * product is set. On saving, a record that is not being deleted is validated. Validation clears
 * earlier errors, then adds an error keyed by code, message and property name when the product is
 * missing. The save throws ValidationFailedException if any error remains.
 */
using System;
using System.Web;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
namespace Galtefen.JSMS.Business.Model
{
    public class ProductWebQuantity : BaseTRBO
    {
        public const String prop_product = "product";
        public const String prop_webQuantity = "webQuantity";

        public const String val_productreq = "PRODUCTREQ";

        public const String val_productpointsback = "PRODUCTPOINTSPACK";

        public ProductWebQuantity(Session s) : base(s) { }


        private Product _product;
        [Persistent("productId")]
        [Association("ProductProductWebQuantity")]
        public Product product
        {
            get { return _product; }
            set { SetPropertyValue(prop_product, ref _product, value); }
        }

        private int _webQuantity;
        [Persistent("webQuantity")]
        public int webQuantity
        {
            get { return _webQuantity; }
            set { SetPropertyValue(prop_webQuantity, ref _webQuantity, value); }
        }

        protected override void OnSaving()
        {
            // Deleted records skip validation, so a record without a product can still be removed.
            if ((!base.IsDeleted && (!validate())))
            {
                throw new ValidationFailedException("VE", "Validation Failed", "");
            }
            base.OnSaving();
        }

        public bool validate()
        {
            // Clearing first makes each call report only the current state, not errors left from
            // an earlier call.
            clearErrors();
            if (_product == null)
            {
                this.errors.Add(val_productreq, "Product is required", prop_product);
            }
            return (!(this.hasErrors));
        }
    }
}
