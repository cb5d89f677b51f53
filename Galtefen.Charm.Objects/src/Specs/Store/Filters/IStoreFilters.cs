using System;
using System.Collections.Generic;

namespace Galtefen.Charm.Objects.Specs.Store.Filters
{
    /// <summary>
    /// Any is 0, so a default filter matches everything.
    /// </summary>
    public enum FilterTypes
    {
        Any = 0, Equals = 1, List = 2, RegEx = 3, Prefix = 4,

        // Other names of the same filters (StringFilterDefinition.IsMatch has one case each; the
        // product criteria map their list, prefix-list and regex types onto them).
        All = Any,
        Exact = Equals,
        Inlist = List,
        EqualsAnyInList = List,
        Regex = RegEx,
        RegexMatch = RegEx,
        InlistStartsWith = Prefix,
        StartsWith = Prefix
    }

    public interface IStringFilterDefinition
    {
        FilterTypes Type { get; set; }
        string FilterString { get; set; }
    }

    /// <summary>
    /// Both sub-filters apply to a single product definition.
    /// </summary>
    public interface IProductFilterDefinition
    {
        IStringFilterDefinition VendorFilter { get; }
        IStringFilterDefinition StyleNumberFilter { get; }
    }

    /// <summary>
    /// AllProducts and NoProducts need no criteria; SimpleFilterCriteria serves the list, prefix
    /// and regex types, and Advanced uses the include and exclude filters.
    /// </summary>
    public enum ProductFilterCriteriaType
    {
        AllProducts = 1,
        ListOfStyleNumbers = 2,
        ListOfPrefixes = 3,
        Regex = 4,
        Advanced = 10,
        NoProducts = 11,

        // Other names of the same criteria types (ProductFilterCriteria.ToString titles them "List
        // of Style Numbers", "List of Prefixes", "Regex Filter", "Advanced Filter").
        StyleNumberList = ListOfStyleNumbers,
        StylePrefix = ListOfPrefixes,
        StyleNumberRegex = Regex,
        AdvancedFilter = Advanced
    }

    public interface IProductFilterCriteria
    {
        /// <summary>
        /// This chooses whether every include filter must match or any one of them is enough.
        /// </summary>
        bool AllMustMatch { get; set; }

        ProductFilterCriteriaType Type { get; set; }

        string SimpleFilterCriteria { get; set; }

        IEnumerable<IProductFilterDefinition> IncludeFilters { get; }
        IEnumerable<IProductFilterDefinition> ExcludeFilters { get; }

        string Name { get; set; }
        Guid Gid { get; set; }
    }

    /// <summary>
    /// A detail qualifies by minimum quantity and minimum total, combined with the product filter.
    /// </summary>
    public interface IInvoiceDetailFilterCriteria
    {
        int MinQuantity { get; }
        decimal MinTotal { get; }

        IProductFilterCriteria PurchaseProductFilterCriteria { get; }
    }

}
