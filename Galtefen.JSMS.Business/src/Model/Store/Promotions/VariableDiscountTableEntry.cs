/*
 * A single variable-discount row: a minimum quantity and a discount percent, copied from or to its
 * DTO form.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

public class VariableDiscountTableEntry : IVariableDiscountTableEntry
{
    public int MinQtyRequired { get; set; }
    public decimal DiscountPercent { get; set; }

    public VariableDiscountTableEntry()
    {
        
    }

    public VariableDiscountTableEntry(
        IVariableDiscountTableEntry ?dto)
    {
        // A null source leaves both values at zero instead of throwing.
        if(dto == null)
        {
            return;
        }

        MinQtyRequired = dto.MinQtyRequired;
        DiscountPercent = dto.DiscountPercent;
    }

    /// <summary>
    /// Returns a new DTO holding copies of both values.
    /// </summary>
    public VariableDiscountTableEntryDto AsCharmObject()
    {
        return new VariableDiscountTableEntryDto()
        {
            MinQtyRequired = this.MinQtyRequired,
            DiscountPercent = this.DiscountPercent
        };
    }
}
