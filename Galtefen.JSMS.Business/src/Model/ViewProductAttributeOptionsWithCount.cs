/*
 * Maps rows of the database view viewProductAttributeOptionsWithCount: an Id used as the key, a
 * ProductAttributeId, a Name and a count Cnt. The members are plain auto-properties, so setting
 * one raises no XPO change notification.
 */
namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for viewProductAttributeOptionsWithCount.
    /// </summary>
    
    [DevExpress.Xpo.Persistent("viewProductAttributeOptionsWithCount")]
    public class ViewProductAttributeOptionsWithCount : DevExpress.Xpo.XPLiteObject
    {
        public ViewProductAttributeOptionsWithCount(DevExpress.Xpo.Session sess) : base(sess)
        {
        }

        [DevExpress.Xpo.Key]
        public int Id { get; set; }

        public int ProductAttributeId { get; set; }

        public string Name { get; set; }

        public int Cnt { get; set; }
    }
}
