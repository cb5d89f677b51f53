/*
 * One log line attached to a compliance event through StoreComplianceEventDto.LogEntries: a
 * nullable timestamp, the acting user as an Obsolete Guid and as an int MasterId, a message and a
 * trace string.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.DTO.Compliance
{
    public class StoreComplianceEventLogDto : MemberwiseEquatable<StoreComplianceEventLogDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public DateTime? TimeStamp { get; set; }
        [Obsolete]
        public Guid? UserGid { get; set; }

        public int? UserMasterId { get; set; }

        public string Message { get; set; }

        public string Trace { get; set; }
    }
}
