/*
 * A link row pairing a store Id with a store group Id.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class StoreGroupStoreDto : DataObjectDto
    {
        public Nullable<int> StoreId { get; set; }

        public Nullable<int> StoreGroupId { get; set; }
    }
}
