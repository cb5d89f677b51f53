/*
 * One dated note in a customer's milestone list, StoreCustomerDto.Milestones; the date is nullable
 * and the notes are free text.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class StoreCustomerMilestoneDto : MemberwiseEquatable<StoreCustomerMilestoneDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }

        public DateTime? MilestoneDate { get; set; }

        public string Notes { get; set; }
    }
}
