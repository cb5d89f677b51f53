/*
 * Persists a product category with a code and a name, and links it many-to-many to products and to
 * product vendors. canDelete reports whether both links are empty. AsCharmObject copies the
 * category into a StoreProductCategoryDto for replication, passing the creator and modifier as
 * their Gids and the local id as MasterId.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Dto.Inventory;
using Galtefen.Charm.Objects.Dto;

namespace Galtefen.JSMS.Business.Model
{
    [Persistent("ProductCategory")]
    public class ProductCategory : BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StoreProductCategoryDto>
    {
        public ProductCategory(Session session) 
            : base(session)
        {
            
        }

        [Size(20)]
        public string code
        {
            get { return _code; }
            set { SetPropertyValue("code", ref _code, value); }
        }
        private string _code;

        [Size(80), ]
        public string name
        {
            get { return _name; }
            set { SetPropertyValue("name", ref _name, value); }
        }
        private string _name;

        /// <summary>
        /// UseAssociationNameAsIntermediateTableName makes XPO name the link table after the
        /// association rather than generating a name; the vendor link below does the same.
        /// </summary>
        [Association("ProductProductCategory", typeof(Product), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<Product> products
        {
            get { return GetCollection<Product>("products"); }
        }

        [Association("ProductVendorProductCategory", typeof(ProductVendor), UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<ProductVendor> productVendors
        {
            get { return GetCollection<ProductVendor>("productVendors"); }
        }

        public bool canDelete() 
        {
            // Both collections are loaded to be counted; a category linked to any product or any
            // vendor cannot be deleted.
            return productVendors.Count == 0 && products.Count == 0;
        }

        public StoreProductCategoryDto AsCharmObject()
        {
            // modifiedBy and createdBy may be null, and then the DTO gets null Gids; both times
            // are converted with AsRepV3DateTime.
            return new StoreProductCategoryDto { Gid=this.Gid, Code = this.code, Name=this.name, ModifiedBy=this.modifiedBy?.Gid, CreatedBy=this.createdBy?.Gid, ModifiedTime=this.modifiedTime.AsRepV3DateTime(), CreatedTime=this.createdTime.AsRepV3DateTime(), Comments = this.comments, MasterId = id };
        }

        /// <summary>
        /// This explicit interface member forwards to the typed method, so callers of the
        /// non-generic interface get the same DTO.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
    }
}
