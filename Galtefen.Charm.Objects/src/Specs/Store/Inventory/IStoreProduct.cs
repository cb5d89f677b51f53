using System;

namespace Galtefen.Charm.Objects.Specs.Store.Inventory
{
    /// <summary>
    /// Read-only product view used by the store.
    /// </summary>
    public interface IStoreProduct : IIdentifiedByGid
    {
        ProductType Type { get; }
        
        string StyleNumber { get; }
        string Title { get; }
        string Description { get; }

        decimal Cost { get; }
        decimal Price { get; }
        decimal SuggestedRetail { get; }
        /// <summary>
        /// Indicates whether tax applies
        /// </summary>
        bool Taxable { get; }

        /// <summary>
        /// As calculated by the Cloud server, includes both tax type1 and 2 (if applies)
        /// </summary>
        decimal PriceWithTax { get; }

        string Bin { get; }

        Guid? GroupGid { get; }
        string GroupValue { get; }

        /// <summary>
        /// The UPCA / EAN8 / UPCE code
        /// </summary>
        string Ean { get; }

        Guid? VendorGid { get; }

        /// <summary>
        /// This is null when no match has been attempted.
        /// </summary>
        bool? LastMatchSuccess { get; }
    }
}
