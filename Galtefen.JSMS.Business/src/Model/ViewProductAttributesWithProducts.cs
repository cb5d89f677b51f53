/*
 * Maps rows of the database view viewProductAttributesWithProducts. Each row is identified by a
 * two-part key and carries StyleNumber, Title, Price, Name and ProductAttributeId.
 */
namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for viewProductAttributesWithProducts.
    /// </summary>

    [DevExpress.Xpo.Persistent("viewProductAttributesWithProducts")]
    public class ViewProductAttributesWithProducts : DevExpress.Xpo.XPLiteObject
    {
        public ViewProductAttributesWithProducts(DevExpress.Xpo.Session sess) : base(sess)
        {
        }

        /// <summary>
        /// The key struct reads the Id and ProductAttributeOptionId columns. Its member named
        /// ProductAttributeId holds the option column, not the outer ProductAttributeId value.
        /// </summary>
        public struct viewKey
        {
            [DevExpress.Xpo.Persistent("Id")]
            public int Id { get; set; }

            [DevExpress.Xpo.Persistent("ProductAttributeOptionId")]
            public int ProductAttributeId { get; set; }
        }

        /// <summary>
        /// Persistent without a name on a struct key makes XPO map the struct's members as the
        /// columns of a composite key.
        /// </summary>
        [DevExpress.Xpo.Key(), DevExpress.Xpo.Persistent()]
        public viewKey Key { get; set; }

        public string StyleNumber { get; set; }

        public string Title { get; set; }

        public decimal Price { get; set; }

        public string Name { get; set; }

        public int ProductAttributeId { get; set; }
    }
}
