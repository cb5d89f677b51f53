/*
 * A plain class, not persisted, that pairs a product id and a classification id with a title and a
 * value.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductClassificationValueClass
    {
        public int productId { get; set; }
        public int productClassificationId { get; set; }
        public string Title { get; set; }
        public string Value { get; set; }
    }
}
