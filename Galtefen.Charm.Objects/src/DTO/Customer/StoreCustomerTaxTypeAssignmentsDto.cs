/*
 * Links a customer to one tax type by a non-nullable int MasterId;
 * StoreCustomerDto.TaxTypeAssignments holds a list of these.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;


namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class StoreCustomerTaxTypeAssignmentsDto : MemberwiseEquatable<StoreCustomerTaxTypeAssignmentsDto>, IIdentifiedByMasterId
    {
        public int MasterId { get; set; }

        public int CustomerTaxTypeMasterId { get; set; }
    }
}
