/*
 * Persisted image-type record holding a description, a width and height, and free-text notes.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductImageType : BaseDO
    {
        public string description;
        public int width;
        public int height;
        public string notes;

        public ProductImageType(Session s) : base(s) { }
    }
}
