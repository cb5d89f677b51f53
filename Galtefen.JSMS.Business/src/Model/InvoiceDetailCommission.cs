/*
 * Commission line attached to an invoice detail, naming a commission user and a percentage, and
 * convertible into a StoreTransactionDetailCommissionDto for replication. Saving or deleting a
 * line calls SetModified on the invoice that owns the detail, so an edit to a commission also
 * touches the invoice itself.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto.Transactions;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class InvoiceDetailCommission : BaseDO, IRepV3EntityReplicatedToSlave
    {
        public InvoiceDetailCommission(Session s) : base(s)
        {
        }

        [Association("InvoiceDetailInvoiceDetailCommission")]
        [Persistent("invoiceDetailId")]
        public InvoiceDetail invoiceDetail;

        public User commissionUser { get; set; }
        
        public decimal percentage { get; set; }

        /// <summary>
        /// Both null-conditionals matter here and in OnSaving: a line not yet tied to a detail, or
        /// a detail without an invoice, is saved or deleted without error and nothing is flagged.
        /// </summary>
        protected override void OnDeleted()
        {
            invoiceDetail?.Invoice?.SetModified();
            base.OnDeleted();
        }

        protected override void OnSaving()
        {
            invoiceDetail?.Invoice?.SetModified();
            base.OnSaving();
        }
        
        public StoreTransactionDetailCommissionDto AsCharmObject()
        {
            return new StoreTransactionDetailCommissionDto
            {
				Percentage = percentage,
				CommissionUserMasterId = commissionUser?.id,
                MasterId = id
			};
        }

        #region IRepV3EntityReplicatedToSlave
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
        #endregion
    }
}
