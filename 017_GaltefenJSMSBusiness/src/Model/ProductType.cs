using Galtefen.Framework.Business.Model;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Explicit values keep each member's number fixed if members are reordered.
    /// </summary>
    public enum ProductType
    {
        Product = 1,
        ProductGroup = 2,
        ProductKit = 3
        
    }

}
