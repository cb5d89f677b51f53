/*
 * Records one validation run as settable values: its source and type, start and end times, an
 * error flag with a message, and counts of inserts, updates, deletes and matches.
 */
using Galtefen.Charm.Replication.Common;
using System;

namespace Galtefen.Charm.Replication.Protocol.Objects
{
	public interface IReplicationValidationCheckpoint
	{
		ReplicationSourceType ValidationSource { get; set; }
		/// <summary>
		/// The four totals are independent ints, and this interface enforces no sum or range.
		/// </summary>
		int TotalInserts { get; set; }
		int TotalUpdates { get; set; }
		int TotalDeletes { get; set; }
		int TotalMatches { get; set; }
		ReplicationValidationType ReplicationValidationType { get; set; }
		DateTime ValidationStartTime { get; set; }
		DateTime ValidationEndTime { get; set; }
		bool Errored { get; set; }
		string ErrorMessage { get; set; }
	}
}
