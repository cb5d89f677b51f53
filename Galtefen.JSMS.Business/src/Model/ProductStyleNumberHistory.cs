/*
 * Records a style number a product has used, with the last date it was active. The unique index
 * makes each style number appear at most once across all history rows. The validate method
 * requires only that a product is set.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductStyleNumberHistory : BaseDO
    {
        private string _styleNumber;

        private Product _product;

        private DateTime _lastActiveDate;

        public ProductStyleNumberHistory(Session session)
            : base(session)
        {
        }

        public DateTime lastActiveDate
        {
            get => _lastActiveDate;
            set => SetPropertyValue(nameof(lastActiveDate), ref _lastActiveDate, value);
        }

        /// <summary>
        /// Uniqueness is enforced by the database index, so a duplicate style number fails on save
        /// rather than in validate.
        /// </summary>
        [Indexed(Unique=true)]
        public string styleNumber
        {
            get => _styleNumber;
            set => SetPropertyValue(nameof(styleNumber), ref _styleNumber, value);
        }

        [Association("ProductProductStyleNumberHistory"), Persistent("productId")]
        public Product product
        {
            get => _product;
            set => SetPropertyValue(nameof(product), ref _product, value);
        }

        public override bool validate()
        {
            // This is the only check, so it returns false as soon as product is missing.
            if (product == null)
            {
                errors.Add("VE", "Product Is Required");
                return false;
            }
            return true;
        }
    }
}
