/*
 * Pairs a minimum required quantity with a decimal discount percent for one table row.
 */
using Galtefen.Charm.Objects.Specs.Store.Promotions;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    public class VariableDiscountTableEntryDto : IVariableDiscountTableEntry
    {
        public int MinQtyRequired { get; set; }
        public decimal DiscountPercent { get; set; }

    }
}
