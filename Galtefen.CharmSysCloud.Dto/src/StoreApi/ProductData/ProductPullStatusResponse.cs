/*
 * Reports whether a product pull is needed, as one flag.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.ProductData
{
    public class ProductPullStatusResponse
    {
        public bool IsPullNeeded { get; set; }
    }
}
