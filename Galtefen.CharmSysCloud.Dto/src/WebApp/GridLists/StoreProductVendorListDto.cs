/*
 * Grid row for a store's vendor, linked to a cloud vendor by Gid and code, with electronic
 * ordering and lock flags.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreProductVendorListDto
    {
        public int? Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public bool ElectronicOrderingAvailable { get; set; }

        public int? Store_Id { get; set; }

        public Guid CharmCloudVendorGid { get; set; }

        public string CharmCloudVendorCode { get; set; }
   
        public bool Locked { get; set; }

    }
}
