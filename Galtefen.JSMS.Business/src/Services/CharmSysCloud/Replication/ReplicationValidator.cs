/*
 * Compares store and cloud inventory log replication day by day over a date range and pushes
 * corrections to the cloud for each day whose summaries differ. DoValidation() creates a
 * StoreToCloud checkpoint, runs the per-day comparison, records any exception on that checkpoint
 * and then sends the checkpoint to the cloud. Each mismatched day goes through DoReportDateFix,
 * which adds match, update, insert and delete counts to the same checkpoint and sends store
 * entities plus deletion markers in batches of 20. The cloud and store endpoints and both dates
 * must be set before calling.
 */
using NLog;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.CharmSysCloud.Client.Store;
using Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v2.EndPoints;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication
{
    public class ReplicationValidator
    {
        public StoreReplicationEndPoint<StoreProductInventoryLogDto> cloud;
        public ProductInventoryLogEndpoint store;

        public DateTime FromDate { get; set; }
        public DateTime ToDate { get; set; }

        public void DoValidation()
        {
            var checkpoint = new ReplicationValidationCheckpoint
            {
                ValidationSource = ReplicationSourceType.StoreToCloud
            };

            try
            {
                DoValidation(checkpoint);
            }
            catch (Exception ex)
            {
                checkpoint.Errored = true;
                checkpoint.ErrorMessage = ex.Message;
                _logger.Error(ex, "error running validation");
            }

            // The checkpoint is sent even when validation threw, so the cloud receives Errored and
            // ErrorMessage; a failure to send is logged and not rethrown.
            try
            {   
                cloud.UpdateValidation(checkpoint);
            }
            catch (Exception e)
            {
                _logger.Error(e, "error updating cloud");
            }
        }

        /// <summary>
        /// Fills timing and counters on a caller-supplied checkpoint; exceptions propagate to the
        /// caller, leaving ValidationEndTime unset.
        /// </summary>
        public void DoValidation(ReplicationValidationCheckpoint checkpoint)
        {
            checkpoint.ValidationStartTime = DateTime.Now;
            checkpoint.ReplicationValidationType = ReplicationValidationType.Full;

            _logger.Debug($"Validating from {FromDate.Date} to {ToDate.Date}");

            // grab summaries

            _logger.Debug($"Grabbing summary from cloud");
            var cloudSummaries = cloud.Summary(FromDate, ToDate);

            _logger.Debug($"Grabbing summary from store");
            var storeSummaries = store.Summary(FromDate, ToDate);

            // loop

            for (DateTime checkDate = FromDate.Date; checkDate <= ToDate.Date; checkDate = checkDate.AddDays(1))
            {
                // Days are matched on the date part only, e.g. FromDate on the 1st at 15:00 and
                // ToDate on the 3rd at 09:00 checks the 1st, 2nd and 3rd. A day absent from a
                // summary becomes "", so a day absent on both sides counts as a match while one
                // side missing is a mismatch.
                var cloudChecksum = cloudSummaries.Where(c => c.ReportDate.Date == checkDate).Select(c => c.Summary).FirstOrDefault() ?? "";
                var storeChecksum = storeSummaries.Where(c => c.ReportDate.Date == checkDate).Select(c => c.Summary).FirstOrDefault() ?? "";
                
                var match = cloudChecksum == storeChecksum;

                if (match)
                {
                    _logger.Info($"{checkDate.Date} - OK");
                }
                else
                {
                    _logger.Warn($"{checkDate.Date} - NOT THE SAME");
                }

                _logger.Trace ("  Cloud = " + cloudChecksum);
                _logger.Trace ("  Store = " + storeChecksum);

                _logger.Info("Done");

                if (!match)
                {
                    // Counters from every mismatched day accumulate on the one checkpoint.
                    DoReportDateFix(checkDate, checkpoint);
                }
            }

            checkpoint.ValidationEndTime = DateTime.Now;

        }
        
		
		/// <summary>
		/// Classifies each store record against the cloud by Gid: equal ones count as matches,
		/// differing ones as updates, missing ones as inserts, and cloud Gids with no store record
		/// as deletes.
		/// </summary>
		public void DoReportDateFix(DateTime reportDate, ReplicationValidationCheckpoint checkpoint) 
		{
			var cloudDtos = cloud.ReportDate(reportDate);
			var storeDtos = store.ReportDate(reportDate);
			
			_logger.Info($"Fixing Report Date - {reportDate}");
            _logger.Info($"Cloud Dto Count {cloudDtos.Count()}");
            _logger.Info($"Store Dto Count {storeDtos.Count()}");

            List<Guid> updateGids = new List<Guid>();

            foreach (var sdto in storeDtos)
            {
                var cdto = cloudDtos.FirstOrDefault(c => c.Gid == sdto.Gid);

                if (cdto != null)
                {
                    // matching entity
                    // check if revs match
                    
                    if (cdto.Equals(sdto))
                    {
                        // matches
                        checkpoint.TotalMatches++;
                    }
                    else
                    {
                        // not matching
                        checkpoint.TotalUpdates++;
                        updateGids.Add(sdto.Gid);
                    }
                }
                else
                {
                    checkpoint.TotalInserts++;
                    updateGids.Add(sdto.Gid);
                }
            }

            var store_gids = storeDtos.Select((g) => g.Gid);

            // Deferred query, so it is re-evaluated at each Count() and again when the delete
            // markers are built.
            var deleteGids = cloudDtos.Select( (g) => g.Gid).Where((cgid) => !store_gids.Contains(cgid));

            checkpoint.TotalDeletes += deleteGids.Count();

            _logger.Info($"  To Update {updateGids.Count} / To Delete {deleteGids.Count()}");

            _logger.Info($"  Processing updates");

            // Updated and inserted records are sent as full entities fetched from the store.
            var updateEntityDtos = store.GetEntities(updateGids).ToList();

            updateEntityDtos.AddRange(deleteGids.Select((x) =>
            {
                // Deletion marker: no entity or revision tree, revision 1000 and the current UTC
                // time in round-trip format.
                return new ReplicatedEntityDto<StoreProductInventoryLogDto>
                {
                    Gid = x,
                    IsMaster = true,
                    Rev = 1000,
                    RevTime = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture),
                    Entity = null,
                    RevisionTree = null
                };
            }));

            while (updateEntityDtos.Any())
            {
                // Sends the first 20 remaining items and then removes them, e.g. 45 items go out
                // as 20, 20 and 5; a failing send stops the loop with the rest unsent.
                var sendstack = updateEntityDtos.Take(20).ToList();

                foreach (var stackdto in sendstack)
                {
                    stackdto.IsMaster = true;
                }

                _logger.Info($"  Sending {sendstack.Count()}");
                cloud.UpdateEntities(sendstack);

                foreach (var stackdto in sendstack)
                {
                    updateEntityDtos.Remove(stackdto);
                }
            }
		}

        private static Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
