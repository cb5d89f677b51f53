/*
 * Holds a list of minimum-quantity and discount-percent entries, exposed through
 * IVariableDiscountTable and convertible to and from DTOs and JSON.
 */
namespace Galtefen.JSMS.Business.Model.Store.Promotions;

using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

public class VariableDiscountTable : IVariableDiscountTable
{
    /// <summary>
    /// The setter accepts any list, null included; the field starts as an empty list.
    /// </summary>
    public List<VariableDiscountTableEntry> Entries { get => _entries; set => _entries = value; }
    private List<VariableDiscountTableEntry> _entries
        = new List<VariableDiscountTableEntry>();

    IEnumerable<IVariableDiscountTableEntry> IVariableDiscountTable.Entries => Entries;

    public VariableDiscountTable()
    {
        
    }
    public VariableDiscountTable(IVariableDiscountTable dto)
    {
        // Builds a new entry per DTO entry, copying its values, so later changes to the source do
        // not affect this table.
        Entries = dto.Entries.Select(x =>
        {
            return new VariableDiscountTableEntry(x);
        }).ToList();
    }

    public static VariableDiscountTable FromJson(string json)
    {
        var settings = new JsonSerializerSettings()
        {
            TypeNameHandling = TypeNameHandling.None,
            Culture = System.Globalization.CultureInfo.InvariantCulture
        };

        return JsonConvert.DeserializeObject<VariableDiscountTable>(
            json,
            settings)!;
    }

    /// <summary>
    /// Entries are projected lazily, so the DTO's sequence converts this table's current entries
    /// each time it is enumerated.
    /// </summary>
    public VariableDiscountTableDto AsCharmObject()
    {
        return new VariableDiscountTableDto()
        {
            Entries = this.Entries.Select(x => x.AsCharmObject())
        };
    }
}
