/*
 * A lookup row for a kind of customer identification document: description, code, fiscal code and
 * an active flag. It is exposed through IStoreCustomerIdDocumentType and has a Gid but no
 * MasterId.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs.Store.Customer;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class StoreCustomerIdDocumentTypeDto : MemberwiseEquatable<StoreCustomerIdDocumentTypeDto>, IStoreCustomerIdDocumentType
    {
        public Guid Gid { get; set; }

        public string Descrip { get; set; }

        public string Code { get; set; }

        public string FiscalCode { get; set; }

        public bool IsActive { get; set; }

    }
}
