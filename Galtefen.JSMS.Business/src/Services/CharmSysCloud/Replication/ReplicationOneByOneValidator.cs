/*
 * Walks the source endpoint in id ranges and fetches the same Gids from the destination. Each pair
 * is compared with !=, and entities that are missing or differ are pushed to the destination in
 * chunks, flagged IsMaster. Counts build up on a ReplicationValidationCheckpoint.
 * RunValidationAndReport wraps one run, records its times and any error, and then sends the
 * checkpoint to the destination. The app-shutdown token is checked at every stage, and returning
 * early leaves partial counts on the checkpoint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Newtonsoft.Json;
using NLog;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Protocol.API;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.JSMS.Business.Application;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication
{
	public class ReplicationOneByOneValidator<T>
		where T : MemberwiseEquatable<T>, IIdentifiedByGid
	{
		static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();
		private IAppState _appState;

		public IReplicationEndPoint<T> SourceEndPoint { get; set; }
		public IReplicationEndPoint<T> DestEndPoint { get; set; }

		ReplicationSourceType SourceType => ReplicationSourceType.POSTerminal;
		/// <summary>
		/// BatchSize sets both the size of each source range and the size of each upload chunk.
		/// </summary>
		public int BatchSize { get; set; } = 20;

		public ReplicationOneByOneValidator(IAppState appState)
		{
			_appState = appState;
		}


		/// <summary>
		/// An exception from RunValidation is stored on the checkpoint rather than thrown. A
		/// failure while reporting the checkpoint is only logged.
		/// </summary>
		public void RunValidationAndReport(int startAt = 0)
		{
			var validationObject = new ReplicationValidationCheckpoint();
			validationObject.ValidationStartTime = DateTime.Now;
			validationObject.ReplicationValidationType = ReplicationValidationType.SingleEntityType;
			validationObject.ValidationSource = SourceType;

			try
			{
				RunValidation(startAt, validationObject);
			}
			catch (Exception ex)
			{
				validationObject.Errored = true;
				validationObject.ErrorMessage = ex.Message;
			}

			validationObject.ValidationEndTime = DateTime.Now;

			try
			{
				DestEndPoint.UpdateValidation(validationObject);
			}
			catch (Exception ex)
			{
				_logger.Error(ex, "Error updating validation result on cloud");
			}
		}


		public void RunValidation(int startAt, ReplicationValidationCheckpoint checkpoint)
		{
			if (_appState.AppShuttingDownToken.IsCancellationRequested) return;

			int startId = startAt;

			// The counters are reset once per run and then add up across all batches.
			checkpoint.TotalDeletes = 0;
			checkpoint.TotalInserts = 0;
			checkpoint.TotalMatches = 0;
			checkpoint.TotalUpdates = 0;

			try
			{
				while (true)
				{
					if (_appState.AppShuttingDownToken.IsCancellationRequested) return;

					_logger.Debug($"Grabbing Entities From Source ({startId}, {BatchSize})");

					var batchTimer = Stopwatch.StartNew();
					// startId is the first id of the next range. If it is 0 and the range returns
					// LastId 57, the next call is GetRange(58, BatchSize).
					var sourceResult = SourceEndPoint.GetRange(startId, BatchSize);

					_logger.Debug($"Returned in {batchTimer.ElapsedMilliseconds}ms with {sourceResult.Entities.Count()} entities");

					_logger.Debug($"Grabbing Entites From Destination ({sourceResult.Entities.Count()})");
					batchTimer.Restart();

					var destEntities = DestEndPoint.GetEntities(sourceResult.Entities.Select(g => g.Gid))
						.Select(x => x.Entity)
						.ToArray();

					_logger.Debug($"Returned in {batchTimer.ElapsedMilliseconds}ms with {destEntities.Length} entities");

					var idsToUpdate = new List<Guid>();
					var idsToInsert = new List<Guid>();

					int matchCount = 0;

					foreach (var sourceEntity in sourceResult.Entities)
					{
						if (_appState.AppShuttingDownToken.IsCancellationRequested) return;

						// This is a linear search per source entity, bounded by the size of the
						// batch.
						var destEntity = destEntities.FirstOrDefault(d => d.Gid == sourceEntity.Gid);

						if (destEntity == null)
						{
							idsToInsert.Add(sourceEntity.Gid);
							_logger.Trace($@"Entity {sourceEntity.Gid} Missing from Dest ");
							_logger.Trace("Data = " + JsonConvert.SerializeObject(sourceEntity));

							checkpoint.TotalInserts++;
						}
						else if (destEntity != sourceEntity)
						{
							_logger.Trace($@"Entity {sourceEntity.Gid} Does not match");
							_logger.Trace("Source = " + JsonConvert.SerializeObject(sourceEntity));
							_logger.Trace("Dest   = " + JsonConvert.SerializeObject(destEntity));

							// Mismatched Gids are collected so that current source copies can be
							// fetched again together with the missing ones.
							idsToUpdate.Add(sourceEntity.Gid);
							checkpoint.TotalUpdates++;
						}
						else
						{
							matchCount++;
							checkpoint.TotalMatches++;
						}
					}

					_logger.Info($"{idsToInsert.Count()} toInsert / {idsToUpdate.Count} to Update / {matchCount} Matched");

					//
					// Have to add all ids from the first list
					//
					var upsertList = SourceEndPoint.GetEntities(idsToUpdate.Union(idsToInsert)).ToList();

					batchTimer.Restart();

					// Each pass sends up to BatchSize items from the front and then removes them.
					// For example, 45 items are sent as 20, 20 and 5.
					while (upsertList.Any())
					{
						if (_appState.AppShuttingDownToken.IsCancellationRequested) return;

						var batch = upsertList.Take(BatchSize).ToList();

						foreach (var replicatedEntity in batch)
						{
							replicatedEntity.IsMaster = true;
						}

						_logger.Info($"  Sending {batch.Count()}");

						DestEndPoint.UpdateEntities(batch);

						foreach (var replicatedEntity in batch)
						{
							upsertList.Remove(replicatedEntity);
						}
					}

					// Only an empty range ends the run, so there is always one extra GetRange call
					// after the last batch that returned entities.
					if (!sourceResult.Entities.Any()) return;  // we are done man!

					// go again
					startId = sourceResult.LastId + 1;
				}
			}
			catch (Exception ex)
			{
				// The exception is rethrown so that RunValidationAndReport can mark the checkpoint
				// as Errored.
				_logger.Error(ex, "Unexpected Exception");
				throw;
			}
		}
	}
}
