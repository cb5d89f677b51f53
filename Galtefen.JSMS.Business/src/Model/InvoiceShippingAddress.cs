/*
 * A shipping address tied to an invoice. Address fields and the address HTML come from the Address
 * base. When the address is replicated, the DTO is tagged as a physical shipping address.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;
using Galtefen.Charm.Objects.Dto.Transactions;

namespace Galtefen.JSMS.Business.Model
{
    public class InvoiceShippingAddress : Address, IRepV3EntityReplicatedToSlave
    {
        public InvoiceShippingAddress(Session session) : base(session) { }

        #region NONPERSISTENT PROPERTIES
        /// <summary>
        /// FullAddressHTML puts this description in bold on its own line above the base
        /// AddressHTML.
        /// </summary>
        private String _addressDescription;
        [NonPersistent]
        public String FullAddressHTML
        {
            get
            {
                return "<b>" + _addressDescription + "</b><br>" + AddressHTML;
            }
        }
        #endregion

        #region FIRST CLASS PROPERTIES

        #endregion
        #region SIMPLE PROPERTIES
        private Invoice _invoice;

        public Invoice invoice
        {
            get { return _invoice; }
            set
            {
                SetPropertyValue<Invoice>("invoice", ref _invoice, value);
            }
        }

        #endregion
        #region COMPUTED PROPERTIES
        #endregion

        #region RemoteCommerceAPI interop
        /// <summary>
        /// Builds the DTO in the base class and changes only AddressType, so every other field
        /// comes from Address unchanged.
        /// </summary>
        public StoreTransactionAddressDto AsCharmObject()
        {
            var addr = base.AsCharmObject();
            addr.AddressType = StoreTransactionAddressType.eatPhysicalShipping;
            return addr;
        }

        #endregion
        /// <summary>
        /// Callers that hold only the replication interface still get this shipping version, and
        /// with it the eatPhysicalShipping type.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }
    }
}
