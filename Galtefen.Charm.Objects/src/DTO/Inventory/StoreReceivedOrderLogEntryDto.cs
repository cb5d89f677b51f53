/*
 * Holds one received order log message with a nullable timestamp, identified by both MasterId and
 * Gid.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Inventory {
	public class StoreReceivedOrderLogEntryDto : MemberwiseEquatable<StoreReceivedOrderLogEntryDto>, IIdentifiedByMasterId, IIdentifiedByGid {
		public int MasterId { get; set; }

		public Guid Gid { get; set; }

		public DateTime? TimeStamp { get; set; }

		public string Message { get; set; }
	}
}
