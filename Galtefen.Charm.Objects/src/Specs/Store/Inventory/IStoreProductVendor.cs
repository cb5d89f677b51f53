/*
 * Product vendor with a code, name, an electronic-ordering flag, the matching cloud vendor's Gid
 * and code, and read-only shipping addresses, each with an EDI address code and name.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    public interface IStoreProductVendor : IIdentifiedByGid
    {
        string Code { get; set; }
        string Name { get; set; }

        bool ElectronicOrderingAvailable { get; set; }

        Guid CharmCloudVendorGid { get; set; }
        string CharmCloudVendorCode { get; set; }

        IEnumerable<IStoreProductVendorShippingAddress> ShippingAddresses { get; }
    }

    public interface IStoreProductVendorShippingAddress : IIdentifiedByGid
    {
        string EdiAddressCode { get; set; }
        string AddressName { get; set; }
    }

}
