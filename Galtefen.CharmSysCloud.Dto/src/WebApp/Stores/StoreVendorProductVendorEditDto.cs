/*
 * An editable store-level product vendor with its own code and Gid, the linked CharmCloud vendor
 * Gid and code, flags for electronic ordering and locking, and error reporting. Each vendor
 * carries shipping addresses, each with an EDI code and a name. The constructor starts
 * ShippingAddresses empty so it can be enumerated before any addresses are assigned.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Stores
{
    public class StoreProductVendorEditDto
    {
        public Nullable<int> Id { get; set; }

        public string Name { get; set; }

        public string Code { get; set; }

        public Guid Gid { get; set; }

        public bool ElectronicOrderingAvailable { get; set; }

        public Nullable<int> Store_Id { get; set; }

        public Guid CharmCloudVendorGid { get; set; }

        public string CharmCloudVendorCode { get; set; }

        public bool Locked { get; set; }

        public IEnumerable<StoreProductVendorShippingAddressEditDto> ShippingAddresses { get; set; }

        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }

        public StoreProductVendorEditDto()
        {
            ShippingAddresses = new List<StoreProductVendorShippingAddressEditDto>();
        }
    }

    public class StoreProductVendorShippingAddressEditDto : DataObjectDto
    {
        public Guid Gid { get; set; }

        public string EdiAddressCode { get; set; }

        public string AddressName { get; set; }
    }
}
