/*
 * Persists a customer identification document type as a replicated lookup row and converts it to
 * the StoreCustomerIdDocumentTypeDto used elsewhere. Each setter goes through SetPropertyValue so
 * the XPO session tracks the change, and EntityType tags the row for replication.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.DTO.Customer;

namespace Galtefen.JSMS.Business.Model.Lookups
{
    public class CustomerIdDocumentType : ReplicatedEntityBO
    {
        public CustomerIdDocumentType(Session sess)
            : base(sess)
        {
        }

        /// <summary>
        /// Fixed to ClientIdType so replication can tell this lookup apart from CustomerTaxType,
        /// which has the same properties.
        /// </summary>
        public override ReplicatedEntityType EntityType
        {
            get { return ReplicatedEntityType.ClientIdType; }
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
        /// Copies the current in-memory values field by field, Gid included; nothing is reloaded
        /// from the database here.
        /// </summary>
        public StoreCustomerIdDocumentTypeDto AsCharmObject()
        {
            return new StoreCustomerIdDocumentTypeDto()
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
