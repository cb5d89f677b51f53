namespace Galtefen.JSMS.Business.Services.ShopperTrak
{
    /// <summary>
    /// The people counted entering and leaving the store in one hour.
    /// </summary>
    public class TrafficTotals
    {
        public int TotalEnters { get; set; }
        public int TotalExits { get; set; }
    }
}
