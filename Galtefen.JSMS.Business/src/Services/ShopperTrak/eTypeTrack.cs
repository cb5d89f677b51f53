namespace Galtefen.JSMS.Business.Services.ShopperTrak
{
    /// <summary>
    /// Where the store's traffic counts come from: the counting device on the store's network, or
    /// ShopperTrak's API (setting system.shoppertrak.TypeInterface: 1 is the device).
    /// </summary>
    public enum eTypeTrack
    {
        DEVICE = 1,
        API = 2
    }
}
