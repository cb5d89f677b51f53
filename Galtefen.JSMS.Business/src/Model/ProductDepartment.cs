/*
 * Persists a product department with a Gid, a replication time, a code, a name and a Google
 * product type string. It links the department to products and many-to-many to web categories.
 * canDelete is true only when both links are empty.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    [Persistent("ProductDepartment")]
    public class ProductDepartment : BaseBO
    {
        public ProductDepartment(Session session)
            : base(session)
        {
            
        }

        /// <summary>
        /// gid is kept as an ordinary persisted property here, and is set through SetPropertyValue
        /// like the other fields.
        /// </summary>
        public Guid gid
        {
            get { return _gid; }
            set { SetPropertyValue("gid", ref _gid, value); }
        }
        private Guid _gid;
        public System.DateTime replicatedTime
        {
            get { return _replicatedTime; }
            set { SetPropertyValue("replicatedTime", ref _replicatedTime, value); }
        }
        private System.DateTime _replicatedTime;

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
        /// The Size attribute lets the Google product type hold up to 200 characters, far more than
        /// code or name allow.
        /// </summary>
        [Size(200), ]
        public string googleProductType
        {
            get { return _googleProductType; }
            set { SetPropertyValue("googleProductType", ref _googleProductType, value); }
        }
        private string _googleProductType;

        /// <summary>
        /// Products is an untyped XPCollection, so items read from it need a cast to Product.
        /// </summary>
        [Association("ProductProductDepartment", typeof(Product))]
        public XPCollection Products
        {
            get { return GetCollection("Products"); }
        }

        /// <summary>
        /// The association name also becomes the name of the link table.
        /// </summary>
        [Association("WebCategoryProductDepartment", UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<WebCategory> webCategories
        {
            get { return GetCollection<WebCategory>("webCategories"); }
        }

        public bool canDelete() 
        {
            // Both collections are loaded and counted; a single linked web category or product
            // blocks deletion.
            return webCategories.Count == 0 && Products.Count == 0;
        }



    }
}
