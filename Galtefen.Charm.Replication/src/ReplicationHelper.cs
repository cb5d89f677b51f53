/*
 * Decides how an incoming replicated entity is applied to its local copy, and condenses a revision
 * log into a batch of latest revisions. WhatDoIDoWithThis compares the DTO's Rev, RevTime and
 * RevisionTree with the target and returns an action with new stamps, and GenerateRev supplies the
 * default stamps. RevTimes are compared ordinally as strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.Charm.Replication.Local;
using Galtefen.Charm.Replication.Protocol.API;
using Galtefen.Charm.Replication.Protocol.Objects;

namespace Galtefen.Charm.Replication
{
    public static class ReplicationHelper
    {
        /// <summary>
        /// Picks the stamps to store: the DTO's Rev when the target is missing or behind, otherwise
        /// one past the target. Example: DTO Rev 3 against target Rev 7 gives 8 with the DTO's
        /// RevTime.
        /// </summary>
        private static void GenerateRev(IReplicatedEntityDto dto, IReplicatedEntity target, ReplicationCheckResult result)
        {
            result.NewRevTime = dto.RevTime;
            if (target == null)
            {
                result.NewRev = dto.Rev;
                return;
            }
            if (dto.Rev > target.Rev)
            {
                result.NewRev = dto.Rev;
                return;
            }
            // On a tie the rev moves one past both, and the ordinally later RevTime wins: Rev 5
            // "A" against Rev 5 "B" yields 6 and "B".
            if (dto.Rev == target.Rev)
            {
                result.NewRev = dto.Rev + 1;
                result.NewRevTime = String.CompareOrdinal(dto.RevTime, target.RevTime) > 0 ? dto.RevTime : target.RevTime;
                return;
            }
            result.NewRev = target.Rev + 1;
        }

        /// <summary>
        /// The dto must not be null. A null target means no local copy exists. The result starts as
        /// DoNothing until a rule below picks another action.
        /// </summary>
        public static ReplicationCheckResult WhatDoIDoWithThis(IReplicatedEntityDto dto, IReplicatedEntity target)
        {
            if (dto == null) throw new ArgumentNullException("dto");
            var r = new ReplicationCheckResult() { Action = ReplicationCheckResult.ReplicationResultAction.DoNothing, };
            // A master DTO wins without any ancestry check: its body replaces the target, or a
            // null body deletes an existing target.
            if (dto.IsMaster)
            {
                GenerateRev(dto, target, r);
                if (dto.Entity == null)
                {
                    if (target != null)
                    {
                        r.Action = ReplicationCheckResult.ReplicationResultAction.DeleteTarget;
                    }
                }
                else
                {
                    r.Action = ReplicationCheckResult.ReplicationResultAction.UpdateFromSource;
                }
                return r;
            }

            // The target already holds this revision. A null target makes target?.Rev null, so the
            // equality fails before target.RevTime is read.
            if (dto.Rev == target?.Rev && dto.RevTime == target.RevTime && dto.Entity != null)
            {
                return r;
            }

            GenerateRev(dto, target, r);
            // The target is absent, or its exact stamp appears in the DTO's RevisionTree, so the
            // DTO descends from it and is applied. Example: target (3, "C") is found in the tree
            // and the DTO has Rev 5, which gives UpdateFromSource with NewRev 5.
            if (target == null || dto.RevisionTree.Any(rt => rt.Rev == target.Rev && rt.RevTime == target.RevTime))
            {
                if (dto.Entity == null)
                {
                    if (target != null)
                    {
                        r.Action = ReplicationCheckResult.ReplicationResultAction.DeleteTarget;
                    }
                }
                else
                {
                    r.Action = ReplicationCheckResult.ReplicationResultAction.UpdateFromSource;
                }
                return r;
            }

            if (dto.RevisionTree.Any())
            {
                // A lowest tree rev one past the target (target 3, tree starting at 4) counts as a
                // direct continuation.
                if (dto.RevisionTree.Min(rt => rt.Rev) == target.Rev + 1)
                {
                    if (dto.Entity == null)
                    {
                        if (target != null)
                        {
                            r.Action = ReplicationCheckResult.ReplicationResultAction.DeleteTarget;
                        }
                    }
                    else
                    {
                        r.Action = ReplicationCheckResult.ReplicationResultAction.UpdateFromSource;
                    }
                    return r;
                }
            }
            else
            {
                if (dto.Rev == target.Rev + 1)
                {
                    if (dto.Entity == null)
                    {
                        if (target != null)
                        {
                            r.Action = ReplicationCheckResult.ReplicationResultAction.DeleteTarget;
                        }
                    }
                    else
                    {
                        r.Action = ReplicationCheckResult.ReplicationResultAction.UpdateFromSource;
                    }
                    return r;
                }
            }
            // The histories have diverged. An incoming delete that is not behind keeps the local
            // body but lifts its rev past the DTO's: target 5 with a delete at 6 gives NewRev 7.
            if (dto.Entity == null)
            {
                if (dto.Rev >= target.Rev)
                {
                    r.Action = ReplicationCheckResult.ReplicationResultAction.UpdateRev;
                    r.NewRev = dto.Rev + 1;
                    r.NewRevTime = target.RevTime;
                    return r;
                }
                r.Action = ReplicationCheckResult.ReplicationResultAction.DoNothing;
                return r;
            }

            if (dto.RevTime == target.RevTime)
            {
                r.Action = ReplicationCheckResult.ReplicationResultAction.DoNothing;
                if (dto.Rev > target.Rev)
                {
                    r.Action = ReplicationCheckResult.ReplicationResultAction.UpdateRev;
                    r.NewRev = dto.Rev;
                    r.NewRevTime = dto.RevTime;
                }
                return r;
            }

            // Otherwise the ordinally later RevTime decides which body survives.
            if (String.CompareOrdinal(dto.RevTime, target.RevTime) > 0)
            {
                r.Action = ReplicationCheckResult.ReplicationResultAction.UpdateFromSource;
                GenerateRev(dto, target, r);
                return r;
            }

            if (target.Rev > dto.Rev)
            {
                return r;
            }
            // The target is newer in time but not ahead in rev, so its body and RevTime stay and
            // its rev moves one past the DTO's. Example: target (5, "B") and DTO (5, "A") with a
            // tree of revs 3 and 4 pass every earlier rule and end here with NewRev 6 and
            // NewRevTime "B".
            r.Action = ReplicationCheckResult.ReplicationResultAction.UpdateRev;
            r.NewRev = dto.Rev + 1;
            r.NewRevTime = target.RevTime;
            return r;
        }
        /// <summary>
        /// Keeps only the newest log entry for each entity, then returns up to batchSize of them in
        /// ascending Id order, with Id as the Sequence. Example: Ids 1 (g1), 2 (g2) and 3 (g1)
        /// reduce to 2 and 3, and batchSize 1 returns just g2.
        /// </summary>
        public static IEnumerable<ReplicatedEntityRevisionDetails> GetRevisionListSummarized(IEnumerable<IReplicatedEntityRevisionLog> revisions, int batchSize)
        {
            var revDictionary = new Dictionary<Guid, IReplicatedEntityRevisionLog>();
            // Walking from the highest Id down makes the first entry seen for each Guid the newest
            // one.
            foreach (var rev in revisions.OrderByDescending(r => r.Id))
            {
                if (!revDictionary.ContainsKey(rev.EntityGuid))
                {
                    revDictionary[rev.EntityGuid] = rev;
                }
            }
            // The dictionary is filled eagerly, but the ordering, Take and projection run only
            // when the result is enumerated. A batchSize of zero or less yields nothing.
            return revDictionary.Values.OrderBy(v => v.Id).Take(batchSize)
                .Select(lr => new ReplicatedEntityRevisionDetails()
                {
                    Sequence = lr.Id,
                    Gid = lr.EntityGuid,
                    Rev = lr.Rev,
                    RevTime = lr.RevTime,
                });
        }
    }
}
