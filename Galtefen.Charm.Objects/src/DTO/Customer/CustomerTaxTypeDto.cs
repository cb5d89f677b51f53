/*
 * Describes one customer tax type by description, code, fiscal code and active flag; its members
 * match CustomerIdDocumentTypeDto one for one but it implements IStoreCustomerTaxType.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Customer;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class CustomerTaxTypeDto : MemberwiseEquatable<CustomerTaxTypeDto>, IStoreCustomerTaxType
    {
        public global::System.Guid Gid { get; set; }

        public string Descrip { get; set; }

        public string Code { get; set; }

        public string FiscalCode { get; set; }

        public bool IsActive { get; set; }
    }
}
