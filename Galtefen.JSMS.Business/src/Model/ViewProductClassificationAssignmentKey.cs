using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// The key of a row of ViewProductClassificationAssignment: one product and one classification
    /// (the view crosses every product with every classification).
    /// </summary>
    public struct ViewProductClassificationAssignmentKey
    {
        [Persistent("productId")]
        public int ProductId { get; set; }

        [Persistent("productClassificationId")]
        public int ProductClassificationId { get; set; }
    }
}
