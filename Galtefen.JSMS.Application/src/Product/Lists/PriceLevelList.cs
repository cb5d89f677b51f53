using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>The price levels (Products tab), edited in the grid; a product's prices per level stand on its screen.</summary>
    public class PriceLevelList : ObjectListForm
    {
        public PriceLevelList(AppSession session) : base(session, typeof(PriceLevel), "Price Levels", true)
        {
            AddColumn(nameof(PriceLevel.Title), "Title");
        }
    }
}
