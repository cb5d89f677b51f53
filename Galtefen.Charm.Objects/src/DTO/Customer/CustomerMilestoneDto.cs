/*
 * Holds one dated note for a customer, identified by Gid; the date is nullable, so a milestone may
 * have none.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class CustomerMilestoneDto : MemberwiseEquatable<CustomerMilestoneDto>, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public DateTime? MilestoneDate { get; set; }

        public string Notes { get; set; }
    }
}
