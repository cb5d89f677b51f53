/*
 * Holds a plain copy of a classification option's id, value and parent classification id.
 */
namespace Galtefen.JSMS.Business.Model
{
    public class FakeProductClassificationOption
    {
        public int id { get; set; }

        public string Value { get; set; }

        public int productClassificationId { get; set; }

        public void CopyFrom(ProductClassificationOption option)
        {
            this.id = option.id;
            // The option must already have a ProductClassification, or this line throws.
            this.productClassificationId = option.ProductClassification.id;
            this.Value = option.Value;
        }
    }
}
