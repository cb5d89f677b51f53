/*
 * Stores a customer tax type lookup row with a description, an integration code, a fiscal code and
 * an active flag, and maps it to StoreCustomerTaxTypeDto. Setters route through SetPropertyValue
 * so the session tracks edits, while EntityType marks the row as ClientTaxType for replication.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.DTO.Customer;

namespace Galtefen.JSMS.Business.Model.Lookups
{
    public class CustomerTaxType : ReplicatedEntityBO
    {
        public CustomerTaxType(Session sess)
            : base(sess)
        {
        }

        /// <summary>
        /// Overridden per lookup class, so a new lookup modelled on this one needs its own value
        /// here.
        /// </summary>
        public override ReplicatedEntityType EntityType
        {
            get { return ReplicatedEntityType.ClientTaxType; }
        }

        string _descrip;
        public string Descrip
        {
            get { return _descrip; }
            set { SetPropertyValue("Descrip", ref _descrip, value); }
        }

        string _code;
        /// <summary>
        /// a system code for integration purposes
        /// </summary>
        public string Code
        {
            get { return _code; }
            set { SetPropertyValue("Code", ref _code, value); }
        }

        string _fiscalCode;
        public string FiscalCode
        {
            get { return _fiscalCode; }
            set { SetPropertyValue("FiscalCode", ref _fiscalCode, value); }
        }

        bool _isActive;
        public bool IsActive
        {
            get { return _isActive; }
            set { SetPropertyValue("IsActive", ref _isActive, value); }
        }

        /// <summary>
        /// Builds a new DTO on every call, so later edits to this object do not change a DTO
        /// already returned.
        /// </summary>
        public StoreCustomerTaxTypeDto AsCharmObject()
        {
            return new StoreCustomerTaxTypeDto()
            {
                Gid = Gid,
                Code = Code,
                Descrip = Descrip,
                FiscalCode = FiscalCode,
                IsActive = IsActive
            };
        }
    }
}
