/*
 * Stores one shipping address of a product vendor, identified by a Gid and carrying an
 * EdiAddressCode and an AddressName, linked to its ProductVendor through the vendor_id column.
 * AsCharmObject copies these values into a StoreProductVendorShippingAddressDto.
 */
using System;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;

namespace Galtefen.JSMS.Business.Model;

public class ProductVendorShippingAddress : Model.Base.BaseDO, IStoreProductVendorShippingAddress, IIdentifiedByGid
{
    public ProductVendorShippingAddress(DevExpress.Xpo.Session sess) : base(sess) { }

    private ProductVendor _vendor;
    /// <summary>
    /// Each new instance gets a fresh Gid at construction, so a record meant to match an existing
    /// address must have its Gid assigned explicitly.
    /// </summary>
    private Guid _gid = Guid.NewGuid();

    [DevExpress.Xpo.Persistent("vendor_id"), DevExpress.Xpo.Association("ProductVendorsShippingAddresses")]
    public ProductVendor Vendor
    {
        get => _vendor;
        set => SetPropertyValue(nameof(Vendor), ref _vendor, value);
    }
    
    public Guid Gid
    {
        get => _gid;
        set => SetPropertyValue<Guid>(nameof(Gid), ref _gid, value);
    }
    
    private string _ediAddressCode;
    public string EdiAddressCode
    {
        get => _ediAddressCode;
        set => SetPropertyValue(nameof(EdiAddressCode), ref _ediAddressCode, value);
    }
    
    private string _addressName;
    public string AddressName
    {
        get => _addressName;
        set => SetPropertyValue(nameof(AddressName), ref _addressName, value);
    }

    /// <summary>
    /// Copies the three values and puts this object's database id into MasterId.
    /// </summary>
    public StoreProductVendorShippingAddressDto AsCharmObject() =>
        new StoreProductVendorShippingAddressDto
        {
            Gid = Gid,
            EdiAddressCode = EdiAddressCode,
            AddressName = AddressName,
            MasterId = id
        };
}
