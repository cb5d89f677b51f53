/*
 * Registers the replication AutoMapper mappings.
 */
using AutoMapper;
using Ninject;
using Galtefen.JSMS.Business.Model.Replication;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication
{
    public static class ReplicationMappingProfiles
    {
        public static void Configure(IConfiguration mapper, IKernel kernel)
        {
			// The mapping relies on AutoMapper's default name matching, so fields that are renamed
			// on either type stop copying without any error.
			mapper.CreateMap<CloudReplicationLinkStatus, ReplicationLinkStatus>();
        }
    }
}
