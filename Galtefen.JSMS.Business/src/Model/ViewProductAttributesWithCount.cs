/*
 * Maps rows of the database view viewProductAttributesWithCount, keyed by Id, with a Name, a count
 * Cnt, an IsCloudManaged flag and a nullable CloudRevTime. The members are plain auto-properties,
 * so setting one raises no XPO change notification.
 */
using System;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for ViewProductAttributesWithCount.
    /// </summary>
    
    [DevExpress.Xpo.Persistent("viewProductAttributesWithCount")]
    public class ViewProductAttributesWithCount : DevExpress.Xpo.XPLiteObject
    {
        public ViewProductAttributesWithCount(DevExpress.Xpo.Session sess) : base(sess)
        {
        }

        [DevExpress.Xpo.Key]
        public int Id { get; set; }

        public string Name { get; set; }

        public int Cnt { get; set; }

        public bool IsCloudManaged { get; set; }

        /// <summary>
        /// Nullable, so a row whose column holds no value loads as null.
        /// </summary>
        public DateTime? CloudRevTime { get; set; }
    }
}
