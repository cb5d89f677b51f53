/*
 * Records one entry of a customer's credit history: a decimal amount, a description, an optional
 * timestamp, a posted flag, an entry type and optional links to an invoice detail or payment.
 */
using Galtefen.Charm.Objects.Equ;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Customer;
using System;

namespace Galtefen.Charm.Objects.DTO.Customer
{
    public class CustomerCreditLogDto : MemberwiseEquatable<CustomerCreditLogDto>, IIdentifiedByGid
    {
        public Guid Gid { get; set; }

        public decimal Amount { get; set; }

        public string Descrip { get; set; }

        public DateTime? TimeStamp { get; set; }

        public bool Posted { get; set; }

        public Guid? InvoiceDetail { get; set; }

        public Guid? InvoicePayment { get; set; }

        public CustomerCreditLogEntryTypes LogType { get; set; }
    }
}
