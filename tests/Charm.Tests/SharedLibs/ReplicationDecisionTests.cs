/*
 * Tests ReplicationHelper.WhatDoIDoWithThis. It compares an incoming replicated record with the
 * local copy, or with null when there is none, and returns the action to take along with the rev
 * and revision time the target should end with. An incoming record with no Entity is a deletion,
 * IsMaster marks a master copy, and RevisionTree lists the revisions the source went through. The
 * cases cover master and new records, records already in sync, sources that descend from the
 * target, and conflicts.
 */
using System;
using System.Linq;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication;
using Galtefen.Charm.Replication.Local;
using Galtefen.Charm.Replication.Protocol.Objects;
using Xunit;
using ResultAction = Galtefen.Charm.Replication.ReplicationCheckResult.ReplicationResultAction;

namespace Charm.Tests.SharedLibs
{
    public class ReplicationDecisionTests
    {
        /// <summary>
        /// Just enough of a local entity for the helper: a rev, a revision time and a Gid.
        /// </summary>
        private class LocalRecord : IReplicatedEntity
        {
            public int Rev { get; set; }
            public string RevTime { get; set; }
            public Guid Gid { get; set; }
            public ReplicatedEntityType EntityType => ReplicatedEntityType.Product;
        }

        private static LocalRecord Target(int rev, string revTime) => new LocalRecord { Rev = rev, RevTime = revTime, Gid = Guid.NewGuid() };

        // tree: "rev@time" pairs of the revisions the source went through.
        private static ReplicatedEntityDto<string> Incoming(int rev, string revTime, bool deleted = false, bool master = false, params string[] tree)
        {
            return new ReplicatedEntityDto<string>
            {
                Rev = rev,
                RevTime = revTime,
                Entity = deleted ? null : "body",
                IsMaster = master,
                RevisionTree = tree.Select(t => t.Split('@')).Select(p => new ReplicationRevision { Rev = int.Parse(p[0]), RevTime = p[1] }).ToList()
            };
        }

        private static void Check(ReplicationCheckResult result, ResultAction action, int newRev, string newRevTime)
        {
            Assert.Equal(action, result.Action);
            Assert.Equal(newRev, result.NewRev);
            Assert.Equal(newRevTime, result.NewRevTime);
        }

        [Fact]
        public void MasterAndNewRecordsAreTakenWithoutHistory()
        {
            // A master copy wins without history: the target at rev 9 takes the source's data with
            // rev 10, one past its own, and the source's time.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(3, "T3", master: true), Target(9, "T9")), ResultAction.UpdateFromSource, 10, "T3");
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(5, "T5", deleted: true, master: true), Target(5, "T4")), ResultAction.DeleteTarget, 6, "T5");
            // A master deletion of a record the target never had is ignored, and the result keeps
            // the source's rev and time.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(4, "T4", deleted: true, master: true), null), ResultAction.DoNothing, 4, "T4");
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(2, "T2"), null), ResultAction.UpdateFromSource, 2, "T2");
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(2, "T2", deleted: true), null), ResultAction.DoNothing, 2, "T2");
            // A null incoming record throws, while a null target is valid.
            Assert.Throws<ArgumentNullException>(() => ReplicationHelper.WhatDoIDoWithThis(null, Target(1, "T1")));
        }

        [Fact]
        public void RecordAlreadyInSyncIsLeftAlone()
        {
            var result = ReplicationHelper.WhatDoIDoWithThis(Incoming(4, "T4"), Target(4, "T4"));

            Assert.Equal(ResultAction.DoNothing, result.Action);
            // In sync means an equal rev and time: nothing is done, and the rev is left as it is.
            Assert.False(result.UpdateRev);
        }

        [Fact]
        public void SourceThatDescendsFromTheTargetIsApplied()
        {
            // The target's revision stands in the source's history.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(5, "T5", tree: new[] { "3@T3", "4@T4" }), Target(3, "T3")), ResultAction.UpdateFromSource, 5, "T5");
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(5, "T5", deleted: true, tree: new[] { "4@T4" }), Target(4, "T4")), ResultAction.DeleteTarget, 5, "T5");
            // The history starts right after the target's revision.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(6, "T6", tree: new[] { "4@T4b", "5@T5" }), Target(3, "T3")), ResultAction.UpdateFromSource, 6, "T6");
            // No history, and the source is one revision ahead.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(4, "T4"), Target(3, "T3")), ResultAction.UpdateFromSource, 4, "T4");
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(4, "T4", deleted: true), Target(3, "T3")), ResultAction.DeleteTarget, 4, "T4");
        }

        [Fact]
        public void ConflictsGoToTheLaterRevisionTimeOrRaiseTheTargetsRev()
        {
            // Deleted at the source: the target keeps its data and its rev goes past the source's.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(7, "T7", deleted: true), Target(5, "T5x")), ResultAction.UpdateRev, 8, "T5x");
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(3, "T3", deleted: true), Target(5, "T5x")), ResultAction.DoNothing, 6, "T3");
            // Same time, other rev: only a higher source rev is adopted.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(9, "2024-01-02"), Target(5, "2024-01-02")), ResultAction.UpdateRev, 9, "2024-01-02");
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(3, "2024-01-02"), Target(5, "2024-01-02")), ResultAction.DoNothing, 6, "2024-01-02");
            // The later revision time wins.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(3, "2024-01-03"), Target(5, "2024-01-02")), ResultAction.UpdateFromSource, 6, "2024-01-03");
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(5, "2024-01-03"), Target(5, "2024-01-02")), ResultAction.UpdateFromSource, 6, "2024-01-03");
            // The target is newer in time and rev: it stays as it is.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(3, "2024-01-01"), Target(5, "2024-01-02")), ResultAction.DoNothing, 6, "2024-01-01");
            // The target is newer in time only: it wins, with its rev raised past the source's.
            Check(ReplicationHelper.WhatDoIDoWithThis(Incoming(8, "2024-01-01"), Target(5, "2024-01-02")), ResultAction.UpdateRev, 9, "2024-01-02");
        }
    }
}
