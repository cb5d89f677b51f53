/*
 * A lookup row for a customer tax type, with description, code, fiscal code and active flag. It is
 * exposed through IStoreCustomerTaxType and has the same fields as StoreCustomerIdDocumentTypeDto.
 */
using System;
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Customer;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class StoreCustomerTaxTypeDto : MemberwiseEquatable<StoreCustomerTaxTypeDto>, IStoreCustomerTaxType
    {
        public Guid Gid { get; set; }

        public string Descrip { get; set; }

        public string Code { get; set; }

        public string FiscalCode { get; set; }

        public bool IsActive { get; set; }

    }
}
