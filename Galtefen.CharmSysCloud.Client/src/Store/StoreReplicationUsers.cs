/*
 * Wraps the rest interface passed to the base class and adds no operations of its own.
 */
using Galtefen.Charm.Objects.DTO.System;

namespace Galtefen.CharmSysCloud.Client.Store
{
    public class StoreReplicationUsers : CharmSysCloudClientBase
    {

        public StoreReplicationUsers(CharmSysCloudRestInterface client) : base(client) {}




    }
}
