/*
 * Result of ReplicationHelper.WhatDoIDoWithThis: the action to take on the local entity and the
 * Rev and RevTime to stamp on it.
 */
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
            // The names the store's endpoints use: a body to map, revision stamps only, a delete.
            UpdateEntity = UpdateFromSource,
            CreateEntity = UpdateRev,
            DeleteEntity = DeleteTarget,
        }

        public ReplicationResultAction Action
        {
            get; set;
        }
        /// <summary>
        /// True for every action except DoNothing, so deletes and body updates also expect NewRev
        /// and NewRevTime to be stored.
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
