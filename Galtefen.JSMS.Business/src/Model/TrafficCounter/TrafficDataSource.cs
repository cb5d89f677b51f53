namespace Galtefen.JSMS.Business.Model.TrafficCounter
{
    /// <summary>
    /// Where a day's traffic counts came from: the store server, the counting device, the
    /// ShopperTrak API, or a mix of them.
    /// </summary>
    public enum TrafficDataSource
    {
        Server,
        Device,
        Api,
        Mixed
    }
}
