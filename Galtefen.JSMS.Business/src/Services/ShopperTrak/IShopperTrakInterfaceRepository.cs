using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Model.TrafficCounter;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.ShopperTrak
{
    /// <summary>
    /// The sales and traffic data the ShopperTrak interface reads and writes.
    /// </summary>
    public interface IShopperTrakInterfaceRepository
    {
        ShopperTrakInterfaceStatus GetOrCreateStatusRecord(Session session);
        StoreDailyTrafficEntry GetOrCreateTrafficEntryForDate(Session session, DateTime reportDate);
        ShopperTrakFile GetOrCreateFile(Session session, string fileName);
        IEnumerable<ShopperTrakFile> GetFilesToProcess(Session session);
    }
}
