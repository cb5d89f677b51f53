/*
 * Holds one timestamped message in the log of a customer policy status, linked back to it by
 * CustomerPolicyStatusMasterId. It carries no replication attribute of its own.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.Charm.Objects.DTO.Policies
{
    public class StoreCustomerPolicyStatusLogDto : MemberwiseEquatable<StoreCustomerPolicyStatusLogDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }
        
        public int CustomerPolicyStatusMasterId { get; set; }
        
        public DateTime? TimeStamp { get; set; }
        
        public string Message { get; set; }


    }
}
