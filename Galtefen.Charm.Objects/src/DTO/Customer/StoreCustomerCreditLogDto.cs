/*
 * Records one change to a customer's store credit: a decimal amount, a description, a nullable
 * timestamp, a posted flag, the entry type, and optional links to an invoice detail and an invoice
 * payment, each as an Obsolete Guid and an int MasterId.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Customer;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class StoreCustomerCreditLogDto : MemberwiseEquatable<StoreCustomerCreditLogDto>, IIdentifiedByGid, IIdentifiedByMasterId
    {
        public Guid Gid { get; set; }

        public int MasterId { get; set; }

        public decimal Amount { get; set; }

        public string Descrip { get; set; }

        public DateTime? TimeStamp { get; set; }

        public bool Posted { get; set; }
        [Obsolete]
        public Guid? InvoiceDetail { get; set; }

        public int? InvoiceDetailMasterId { get; set; }

        [Obsolete]
        public Guid? InvoicePayment { get; set; }

        public int? InvoicePaymentMasterId { get; set; }

        public CustomerCreditLogEntryTypes LogType { get; set; }

    }
}
