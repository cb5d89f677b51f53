/*
 * Stores one member of a product kit in table ProductKitMember. It holds the owning product
 * (through the "ProductProductKitMember" association), the linked product, a price, a sequence
 * number and a gid. linkPrdStyleNumber and linkPrdPrice read straight from the linked product and
 * are not stored.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    [Persistent("ProductKitMember")]
    public class ProductKitMember : BaseBO
    {
        decimal _price;
        public int sequence
        {
            get { return _sequence; }
            set { SetPropertyValue("sequence", ref _sequence, value); }
        }
        public decimal price
        {
            get { return _price; }
            set { SetPropertyValue("price", ref _price, value); }
        }
        Product _product;
        [Association("ProductProductKitMember")]
        public Product product
        {
            get { return _product; }
            set { SetPropertyValue("product", ref _product, value); }
        }
        Guid _gid;
        /// <summary>
        /// Nothing here assigns a gid, so it stays Guid.Empty unless a caller sets it.
        /// </summary>
        public Guid gid { get => _gid; set => SetPropertyValue("gid", ref _gid, value); }
        Product _linkedProduct;
        public Product linkedProduct
        {
            get { return _linkedProduct; }
            set { SetPropertyValue("linkedProduct", ref _linkedProduct, value); }
        }

        /// <summary>
        /// This reads _linkedProduct directly, so a member without a linked product throws when the
        /// value is read.
        /// </summary>
        [NonPersistent]
        public string linkPrdStyleNumber { get => _linkedProduct.styleNumber; }

        /// <summary>
        /// This is the linked product's own price and is separate from this member's price field.
        /// </summary>
        [NonPersistent]
        public decimal linkPrdPrice { get => _linkedProduct.price; }

        int _sequence;
        #region Constructor/Finalizer

        public ProductKitMember(Session session)
            : base(session)
        {
        }

        #endregion
    }
}
