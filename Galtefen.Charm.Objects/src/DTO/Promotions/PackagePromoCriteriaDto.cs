using System.Collections.Generic;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.Charm.Objects.Specs.Store.Promotions;

namespace Galtefen.Charm.Objects.DTO.Promotions
{
    /// <summary>
    /// Package promotion rules as carried to and from the cloud: the invoice-detail criteria that
    /// must all match.
    /// </summary>
    public class PackagePromoCriteriaDto : MemberwiseEquatable<PackagePromoCriteriaDto>, IPackagePromoCriteria
    {
        public IEnumerable<PackageInvoiceDetailCriteriaDto> InvoiceDetailCriteria { get; set; } = new List<PackageInvoiceDetailCriteriaDto>();

        IEnumerable<IPackageInvoiceDetailCriteria> IPackagePromoCriteria.InvoiceDetailCriteria => InvoiceDetailCriteria;
    }

    /// <summary>
    /// One criterion of a package: minimum quantity and total over the products its filter selects,
    /// with the order in which it is selected and discounted.
    /// </summary>
    public class PackageInvoiceDetailCriteriaDto : MemberwiseEquatable<PackageInvoiceDetailCriteriaDto>, IPackageInvoiceDetailCriteria
    {
        public int DiscountOrder { get; set; }
        public int SelectionOrder { get; set; }
        public int MinQuantity { get; set; }
        public decimal MinTotal { get; set; }
        public ProductFilterCriteriaDto PurchaseProductFilterCriteria { get; set; }

        IProductFilterCriteria IInvoiceDetailFilterCriteria.PurchaseProductFilterCriteria => PurchaseProductFilterCriteria;
    }
}
