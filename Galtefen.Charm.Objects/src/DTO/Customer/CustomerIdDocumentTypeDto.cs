/*
 * Describes one kind of customer identification document by description, code, fiscal code and
 * active flag, in the shape IStoreCustomerIdDocumentType asks for.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Customer;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class CustomerIdDocumentTypeDto : MemberwiseEquatable<CustomerIdDocumentTypeDto>, IStoreCustomerIdDocumentType
    {
        public global::System.Guid Gid { get; set; }

        public string Descrip { get; set; }

        public string Code { get; set; }

        public string FiscalCode { get; set; }

        public bool IsActive { get; set; }
    }
}
