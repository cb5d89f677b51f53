using System;
using Galtefen.Charm.Replication.Local;
using Galtefen.Charm.Replication.Protocol.API;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.Charm.Replication
{
    public class ReplicationCheckResult
    {
        public enum ReplicationResultAction
        {
            UpdateFromSource,
            DeleteTarget,
            UpdateRev,
            DoNothing,
        }

        public ReplicationResultAction Action
        {
            get; set;
        }
        /// <summary>
        /// True for every action except DoNothing, including DeleteTarget.
        /// </summary>
        public bool UpdateRev
        {
            get
            {
                return !(Action == ReplicationResultAction.DoNothing);
            }
        }

        public int NewRev
        {
            get; set;
        }

        public string NewRevTime
        {
            get; set;
        }
    }
}
