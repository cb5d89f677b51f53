/*
 * Holds a variable discount table as a list of entries, starting empty, and exposes them to
 * IVariableDiscountTable through covariance.
 */
using System.Collections.Generic;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    public class VariableDiscountTableDto : IVariableDiscountTable
    {
        IEnumerable<IVariableDiscountTableEntry> IVariableDiscountTable.Entries => Entries;

        public IEnumerable<VariableDiscountTableEntryDto> Entries { get; set; } = new List<VariableDiscountTableEntryDto>();

    }
}
