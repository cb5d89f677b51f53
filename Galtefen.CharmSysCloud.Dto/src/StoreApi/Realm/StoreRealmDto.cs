using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.Realm
{
    // Sales Realm data for Stores
    public class StoreRealmDto
    {
        // Realm GID is used to track the Sales Realm of the store
        public Guid RealmGid { get; set; } = Guid.Empty;
        // Store GID is used to track which store this realm belongs to
        public Guid StoreGid { get; set; } = Guid.Empty;
        // Descriptive name of the Realm
        public string RealmName { get; set; }
    }
}
