/*
 * Describes one tender type as settable properties with no logic. It is marked for replication and
 * implements ICloudManagedRootEntity alongside the master id and Gid identity interfaces. A tender
 * type can point to a parent through ParentTenderTypeMasterId. The financing fields (coefficient,
 * installment months, fee product master id) are nullable, so null means unset.
 */
using System;
using Galtefen.Charm.Objects.Global;
using static Galtefen.Charm.Objects.Invoices.InvoicePayment;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Objects.Equ;

namespace Galtefen.Charm.Objects.DTO.Invoice
{
    [ReplicatedEntity(ReplicatedEntityType.TenderType,20)]
    public class StoreTenderTypeDto : MemberwiseEquatable<StoreTenderTypeDto>, IIdentifiedByMasterId, IIdentifiedByGid, ICloudManagedRootEntity
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }

        [Obsolete]
        public Guid? ParentTenderType { get; set; }

        public int? ParentTenderTypeMasterId { get; set; }

        public bool IsCloudManaged { get; set; }

        public DateTime? CloudRevTime { get; set; }

        /// <summary>
        /// CardType may be null, while SystemPaymentType below is not nullable and holds the enum's
        /// default value when never assigned.
        /// </summary>
        public CreditCardType? CardType { get; set; }

        public InvoicePaymentMethodType SystemPaymentType { get; set; }

        public bool Active { get; set; }

        public bool Reconcile { get; set; }

        public string Code { get; set; }

        public string FiscalCode { get; set; }

        public string AcceptedCurrency { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// A plain int with no range check here, so duplicate or negative sort orders are not
        /// rejected by this type.
        /// </summary>
        public int SortOrder { get; set; }

        public bool ProducesPaymentReceipt { get; set; }

        public string ProducesPaymentReceiptCurrencyFilter { get; set; }

        public decimal? FinanceCoefficient { get; set; }

        public int? InstallmentMonths { get; set; }

        public int? FinanceFeeProductMasterId { get; set; }

        [Obsolete("To be removed, Use ModifiedBy_MasterId")]
        public Guid? ModifiedBy { get; set; }

        public int? ModifiedByMasterId { get; set; }

        [Obsolete("To be removed, Use CreatedBy_MasterId")]
        public Guid? CreatedBy { get; set; }

        public int? CreatedByMasterId { get; set; }

        public DateTime? ModifiedTime { get; set; }

        public DateTime? CreatedTime { get; set; }

        public string Comments { get; set; }
    }
}
