/*
 * Holds one log entry nested in a transaction, with an int Type, a message and an optional time
 * held in a property named DateTime, the same name as its type.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Charm.Objects.Dto.Transactions
{
    public class StoreTransactionLogDto : MemberwiseEquatable<StoreTransactionLogDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        public int Type { get; set; }
        public string? Message { get; set; }
        public DateTime? DateTime { get; set; }
       
    }
}
