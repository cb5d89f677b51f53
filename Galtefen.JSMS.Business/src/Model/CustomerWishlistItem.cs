/*
 * Persists one wishlist entry that links a customer to a product with a quantity, notes,
 * description, recipient and date added, and turns it into a StoreCustomerWishlistItemDto. The Gid
 * gives the entry an identity outside this database: OnSaving fills it on save when it is still
 * empty. Saving without a product is refused with an exception before any Gid is assigned.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class CustomerWishlistItem : BaseDO, IIdentifiedByGid
    {
        public CustomerWishlistItem(Session session) : base(session) { }

        private Product _product;
        private Customer _customer;
        /// <summary>
        /// Defaults to the local time when the object is constructed. A stored value replaces it
        /// when an existing row is loaded.
        /// </summary>
        private DateTime _dateAdded = DateTime.Now;
        private int _qty;
        private string _notes;
        private string _description;
        private string _forWhom;
        private Guid _gid;

        public Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue(nameof(Gid), ref _gid, value); }
        }

        public int Qty
        {
            get
            {
                return _qty;
            }
            set
            {
                SetPropertyValue(nameof(Qty), ref _qty, value);
            }
        }

        [Size(1000)]
        public string forWhom
        {
            get
            {
                // A null or empty stored value reads back as "Me"; for example, _forWhom = ""
                // gives "Me". The field itself stays empty, but every reader, AsCharmObject
                // included, sees "Me".
                return String.IsNullOrEmpty(_forWhom) ? "Me" : _forWhom;
            }
            set
            {
                SetPropertyValue(nameof(forWhom), ref _forWhom, value);
            }
        }


        [Size(4000)]
        public string Notes { get => _notes; set => SetPropertyValue(nameof(Notes), ref _notes, value); }

        [Size(4000)]
        public string Description { get => _description; set => SetPropertyValue(nameof(Description), ref _description, value); }

        public DateTime dateAdded { get => _dateAdded; set => SetPropertyValue(nameof(dateAdded), ref _dateAdded, value); }

        public Product product { get => _product; set => SetPropertyValue(nameof(product), ref _product, value); }

        /// <summary>
        /// This is the customer end of the CustomerWishlist association. The attribute tells XPO to
        /// name any intermediate table after the association.
        /// </summary>
        [Association("CustomerWishlist", UseAssociationNameAsIntermediateTableName = true)]
        public Customer customer { get => _customer; set => SetPropertyValue(nameof(customer), ref _customer, value); }

        /// <summary>
        /// Runs as XPO saves the object. The product check comes first, so a save with no product
        /// fails with "Product is missing" and leaves Gid untouched. The Gid is assigned through
        /// the property, so the change is recorded before base.OnSaving runs.
        /// </summary>
        protected override void OnSaving()
        {
            if (_product == null)
                throw new Exception("Product is missing");

            if (_gid == Guid.Empty)
                Gid = Guid.NewGuid();
            

            base.OnSaving();
        }

        /// <summary>
        /// Builds the DTO from current values. The date goes through AsRepV3DateTime, and Product
        /// is the product's Gid or null when no product is set. forWhom is read through its getter,
        /// so a blank value becomes "Me", and MasterId is the local id from the base class.
        /// </summary>
        public Charm.Objects.DTO.Customer.StoreCustomerWishlistItemDto AsCharmObject() => new Charm.Objects.DTO.Customer.StoreCustomerWishlistItemDto()
        {
            DateAdded = this.dateAdded.AsRepV3DateTime(),
            Descrip = this.Description,
            ForWhom = this.forWhom,
            Gid = this.Gid,
            Notes = this.Notes,
            Product = this.product?.Gid,
            Qty = this.Qty,
            MasterId = id
        };
    }
}
