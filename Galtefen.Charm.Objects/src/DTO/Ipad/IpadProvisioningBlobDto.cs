/*
 * Carries one provisioning blob for the iPad contract: a string key paired with raw bytes,
 * identified by a Gid.
 */
using System;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Ipad;

namespace Galtefen.Charm.Objects.DTO.Ipad
{
    public class IpadProvisioningBlobDto : IIpadProvisioningBlob, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public string BlobKey { get; set; }

        public byte[] BlobValue { get; set; }
    }
}
