using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using ProtoBuf;


namespace Galtefen.Charm.Objects.DTO.Inventory
{
    /// <summary>
    /// Protobuf field numbers 1–3 define the wire format; renumbering or reusing one breaks reading
    /// of already serialized data. Equality compares member values, so two instances with the same
    /// Gid, code and name are equal.
    /// </summary>
    [ProtoContract]
    public class StoreProductVendorShippingAddress : MemberwiseEquatable<StoreProductVendorShippingAddress>,
        IStoreProductVendorShippingAddress, IIdentifiedByGid
    {
        /// <summary>
        /// Unique Identifier
        /// </summary>
        [ProtoMember(1, DataFormat = DataFormat.WellKnown)]
        public Guid Gid { get; set; }
        /// <summary>
        /// Identifier distributed by the vendor
        /// </summary>
         [ProtoMember(2, DataFormat = DataFormat.WellKnown, IsRequired = true)]
        public string EdiAddressCode { get; set; }

        /// <summary>
        /// Descriptive name of the warehouse and vendor location
        /// </summary>
        [ProtoMember(3, DataFormat = DataFormat.WellKnown)]
        public string AddressName { get; set; }
    }
}
