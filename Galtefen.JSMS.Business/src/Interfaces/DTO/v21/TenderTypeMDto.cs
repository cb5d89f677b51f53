/*
 * Replicated mobile record for a tender type. It holds optional parent, card and system payment
 * types, active and reconcile flags, codes and title, accepted currency, receipt options and
 * financing terms.
 */
using Galtefen.JSMS.Business.Annotations;

namespace Galtefen.JSMS.Business.Interfaces.DTO.v21
{
    public class TenderTypeMDto : IReplicatedMobileDto
    {
        public int Id { get; set; }

        public string Gid { get; set; }

        public int? ParentTenderTypeId { get; set; }

        public int? CardType { get; set; }

        public int? SystemPaymentType { get; set; }

        public bool Active { get; set; }

        public bool Reconcile { get; set; }

        /// <summary>
        /// Code and Title carry the NotNull annotation. As an attribute, it marks them but does not
        /// by itself stop a null from being assigned.
        /// </summary>
        [NotNull] public string Code { get; set; }

        public string FiscalCode { get; set; }

        public string AcceptedCurrency { get; set; }

        [NotNull] public string Title { get; set; }

        public int SortOrder { get; set; }

        public bool ProducesPaymentReceipt { get; set; }

        public string ProducesPaymentReceiptCurrencyFilter { get; set; }

        public long? FinanceCoefficient { get; set; }

        public int InstallmentMonths { get; set; }

        public int? FinanceFeeProductId { get; set; }

        public bool Deleted { get; set; }
    }
}
