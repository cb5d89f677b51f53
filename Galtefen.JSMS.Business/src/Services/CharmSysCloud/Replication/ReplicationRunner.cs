/*
 * Copies changed entities between a cloud endpoint and a store endpoint in both directions, in
 * batches, using sequence-numbered revision lists and checkpoints. DoReplication runs the
 * cloud-to-store pass first and then the store-to-cloud pass, each gated by its own flag, and logs
 * any exception instead of rethrowing it. Each pass works out where to resume from the checkpoints
 * held by both sides, then loops. Every loop fetches a batch of revisions from the source, asks
 * the destination which items it wants, copies those entities across and writes the new checkpoint
 * to both sides. The app shutdown token is checked before each pass and before every batch, so a
 * shutdown stops work between batches rather than mid-batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NLog;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Protocol.API;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.JSMS.Business.Application;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication
{
    public class ReplicationRunner<T>
    {
        /// <summary>
        /// Used only for its shutdown cancellation token.
        /// </summary>
        private IAppState _appState;

        /// <summary>
        /// Both endpoints are dereferenced without null checks, so they must be assigned before any
        /// replication method runs.
        /// </summary>
        public IReplicationEndPoint<T> CloudEndPoint { get; set; }
        public IReplicationEndPoint<T> StoreEndPoint { get; set; }

        /// <summary>
        /// Largest number of revisions requested per round trip; a pass over N pending revisions
        /// takes roughly N / BatchSize loops.
        /// </summary>
        public int BatchSize { get; set; } = 20;
        public bool ReplicateFromCloud { get; set; } = true;

        public bool ReplicateToCloud { get; set; } = true;

        public ReplicationRunner(IAppState appState)
        {
            _appState = appState;
        }

        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Exceptions from either pass are caught and logged here, so a cloud-to-store failure also
        /// skips the store-to-cloud pass for this run.
        /// </summary>
        public void DoReplication()
        {
            if (_appState.AppShuttingDownToken.IsCancellationRequested) return;
            try
            {
                if (ReplicateFromCloud)
                {
                    ReplicateCloudToStore();
                }

                if (ReplicateToCloud)
                {
                    ReplicateStoreToCloud();
                }

            }
            catch (Exception e)
            {
                _logger.Error(e,"Error when replicating");
            }
        }

        /// <summary>
        /// Called directly rather than through DoReplication, exceptions propagate to the caller.
        /// </summary>
        public void ReplicateCloudToStore()
        {
            if (_appState.AppShuttingDownToken.IsCancellationRequested) return;

            _logger.Debug("Grabbing status from cloud and store");
            var cloudStatus = CloudEndPoint.GetStatus();
            var storeStatus = StoreEndPoint.GetStatus();
            _logger.Debug("cloud status = "+Newtonsoft.Json.JsonConvert.SerializeObject(cloudStatus));
            _logger.Debug("store status = " + Newtonsoft.Json.JsonConvert.SerializeObject(storeStatus));

            // Resumes from whichever side is further behind, so neither side misses revisions; a
            // missing checkpoint counts as 0. For example, cloud at 40 and store at 25 gives 25.
            var lowestSequenceNumber = Math.Min(cloudStatus.LastCloudSequence.GetValueOrDefault(),
                storeStatus.LastCloudSequence.GetValueOrDefault());

            _logger.Debug($"Lowest common sequence = {lowestSequenceNumber}");
            _logger.Debug($"Cloud current sequence = {cloudStatus.StatusSourceCurrentSequence}");

            // Compares the cloud's newest sequence with the resume point: with a cloud current
            // sequence of 60 and a lowest of 25 the loop runs, but with 25 or less it returns at
            // once.
            if (cloudStatus.StatusSourceCurrentSequence.GetValueOrDefault() <= lowestSequenceNumber)
            {
                _logger.Debug("Nothing to do");
                return;
            }

            // Ends only when a batch comes back empty or shutdown is requested.
            while (true)
            {
                if (_appState.AppShuttingDownToken.IsCancellationRequested) return;
                var request = new ReplicationRevisionListRequest()
                {BatchSize = BatchSize, SinceSequenceNumber = lowestSequenceNumber};

                _logger.Debug($"Asking for {request.BatchSize} revisions since sequence {request.SinceSequenceNumber}");
                var cloudRevList = CloudEndPoint.Revisions(request).ToList();
                if (!cloudRevList.Any())
                {
                    _logger.Debug("Got 0 revisions, nothing to do");
                    return;
                }
                _logger.Debug($"Got {cloudRevList.Count()} now asking store what it wants");
                // The store filters the batch down to the Gids it lacks or holds at a different
                // revision, so unchanged items are not transferred.
                var cloudAskStoreForTheseItems = StoreEndPoint.PresendCheck(cloudRevList).ToList();
                _logger.Debug($"Store wants {cloudAskStoreForTheseItems.Count()}");


                if (cloudAskStoreForTheseItems.Any())
                {
                    var getEntities = CloudEndPoint.GetEntities(cloudAskStoreForTheseItems);
                    StoreEndPoint.UpdateEntities(getEntities);
                }

                // The checkpoint is the highest sequence in the batch, not the count: a batch
                // holding sequences 26 through 45 checkpoints at 45 and the next request asks for
                // revisions since 45.
                var newCheckpointValue = cloudRevList.Max(r => r.Sequence);
                var checkpointToSend = new ReplicationCheckpoint(ReplicationSourceType.CLOUD, newCheckpointValue);
                _logger.Debug("Writing checkpoint...");
                // The checkpoint is written after the entities are updated, so a failure during
                // the copy leaves the old checkpoint and the batch is retried next run.
                CloudEndPoint.UpdateStatus(checkpointToSend);
                StoreEndPoint.UpdateStatus(checkpointToSend);
                lowestSequenceNumber = checkpointToSend.LastSentSequence;
            }
        }

        /// <summary>
        /// Mirror of ReplicateCloudToStore with source and destination swapped and STORE-tagged
        /// checkpoints.
        /// </summary>
        public void ReplicateStoreToCloud()
        {
            if (_appState.AppShuttingDownToken.IsCancellationRequested) return;

            _logger.Info("Repplicationg store to cloud");

           
            _logger.Debug("Grabbing status from cloud and store");
            var cloudStatus = CloudEndPoint.GetStatus();
            var storeStatus = StoreEndPoint.GetStatus();
            _logger.Debug("cloud status = " + Newtonsoft.Json.JsonConvert.SerializeObject(cloudStatus));
            _logger.Debug("store status = " + Newtonsoft.Json.JsonConvert.SerializeObject(storeStatus));

            // Uses the store-side checkpoints, which are kept separate from the cloud-side ones
            // used by the other direction.
            var lowestSequenceNumber = Math.Min(cloudStatus.LastStoreSequence.GetValueOrDefault(),
                storeStatus.LastStoreSequence.GetValueOrDefault());

            _logger.Debug($"Lowest common sequence = {lowestSequenceNumber}");
            _logger.Debug($"Store current sequence = {storeStatus.StatusSourceCurrentSequence}");

            // Here the store's own current sequence decides whether anything is pending.
            if (storeStatus.StatusSourceCurrentSequence.GetValueOrDefault() <= lowestSequenceNumber)
            {
                _logger.Debug("Nothing to do");
                return;
            }

            while (true)
            {
                if (_appState.AppShuttingDownToken.IsCancellationRequested) return;
                var request = new ReplicationRevisionListRequest()
                    { BatchSize = BatchSize, SinceSequenceNumber = lowestSequenceNumber };

                _logger.Debug($"Asking for {request.BatchSize} revisions since sequence {request.SinceSequenceNumber}");
                var storeRevList = StoreEndPoint.Revisions(request).ToList();
                if (!storeRevList.Any())
                {
                    _logger.Debug("Got 0 revisions, nothing to do");
                    return;
                }
                _logger.Debug($"Got {storeRevList.Count()} now asking store what it wants");
                // The cloud decides which of the store's items it needs.
                var storeAskCloudForTheseItems = CloudEndPoint.PresendCheck(storeRevList).ToList();
                _logger.Debug($"Cloud wants {storeAskCloudForTheseItems.Count()}");


                if (storeAskCloudForTheseItems.Any())
                {
                    var getEntities = StoreEndPoint.GetEntities(storeAskCloudForTheseItems);
                    CloudEndPoint.UpdateEntities(getEntities);
                }

                var newCheckpointValue = storeRevList.Max(r => r.Sequence);
                var checkpointToSend = new ReplicationCheckpoint(ReplicationSourceType.STORE, newCheckpointValue);
                _logger.Debug("Writing checkpoint...");
                CloudEndPoint.UpdateStatus(checkpointToSend);
                StoreEndPoint.UpdateStatus(checkpointToSend);
                lowestSequenceNumber = checkpointToSend.LastSentSequence;
            }
        }
    }
}
