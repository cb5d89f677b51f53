/*
 * Stores per-user sales figures for an invoice and a report date, and compares them against an
 * in-memory copy. InvoiceUserKpiEntry is persisted and tied to its Invoice through the InvoiceKpi
 * association. It converts to a DTO that identifies the invoice and the user by their database
 * ids. UserKpiEntry holds the same figures detached from any session, and IsEqualTo checks them
 * field by field against a stored entry, so a caller can tell whether a stored row already matches
 * the values it holds.
 */
using System;

using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Admin.Security;

namespace Galtefen.JSMS.Business.Model.Store
{
    public class InvoiceUserKpiEntry : Galtefen.JSMS.Business.Model.Base.BaseDO
        , Galtefen.JSMS.Business.Model.Base.IRepV3RootEntityReplicatedToSlave<Galtefen.Charm.Objects.Dto.Transactions.StoreTransactionUserKpiEntryDto>
    {
        public InvoiceUserKpiEntry(Session session) : base(session) { }

        /// <summary>
        /// Through the InvoiceKpi association this entry appears in the invoice's collection on
        /// that association, and the invoice's id goes into the DTO as StoreTransactionMasterId.
        /// </summary>
        Invoice _invoice;
        [Persistent("invoiceId")]
        [Association("InvoiceKpi")]
        public Invoice Invoice
        {
            get { return _invoice; }
            set { SetPropertyValue<Invoice>("Invoice", ref _invoice, value); }
        }

        /// <summary>
        /// Carries no Association attribute, so it is a plain reference and setting it adds the
        /// entry to no collection on User.
        /// </summary>
        User _user;
        [Persistent("userId")]
        public User User
        {
            get { return _user; }
            set { SetPropertyValue<User>("User", ref _user, value); }
        }

        DateTime _reportDate;
        public DateTime ReportDate
        {
            get { return _reportDate; }
            set { SetPropertyValue<DateTime>("ReportDate", ref _reportDate, value); }
        }

        decimal _regularSales;
        public decimal RegularSales
        {
            get { return _regularSales; }
            set { SetPropertyValue<decimal>("RegularSales", ref _regularSales, value); }
        }

        decimal _regularTickets;
        public decimal RegularTickets
        {
            get { return _regularTickets; }
            set { SetPropertyValue<decimal>("RegularTickets", ref _regularTickets, value); }
        }

        decimal _regularUnits;
        public decimal RegularUnits
        {
            get { return _regularUnits; }
            set { SetPropertyValue<decimal>("RegularUnits", ref _regularUnits, value); }
        }

        decimal _splitSales;
        public decimal SplitSales
        {
            get { return _splitSales; }
            set { SetPropertyValue<decimal>("SplitSales", ref _splitSales, value); }
        }

        decimal _splitTickets;
        public decimal SplitTickets
        {
            get { return _splitTickets; }
            set { SetPropertyValue<decimal>("SplitTickets", ref _splitTickets, value); }
        }

        decimal _splitUnits;
        public decimal SplitUnits
        {
            get { return _splitUnits; }
            set { SetPropertyValue<decimal>("SplitUnits", ref _splitUnits, value); }
        }

        decimal _returnedUnits;
        public decimal ReturnedUnits
        {
            get { return _returnedUnits; }
            set { SetPropertyValue<decimal>("ReturnedUnits", ref _returnedUnits, value); }
        }

        decimal _returnedSales;
        public decimal ReturnedSales
        {
            get { return _returnedSales; }
            set { SetPropertyValue<decimal>("ReturnedSales", ref _returnedSales, value); }
        }

        #region IRepV3EntityReplicatedToSlave Members

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }

        /// <summary>
        /// Reads Invoice.id and User.id directly, so both references must be set before conversion
        /// or a NullReferenceException follows. ReportDate goes through the same date helper the
        /// other entities use, and .Value requires that helper to return a value for it.
        /// </summary>
        public Charm.Objects.Dto.Transactions.StoreTransactionUserKpiEntryDto AsCharmObject()
        {
            return new Charm.Objects.Dto.Transactions.StoreTransactionUserKpiEntryDto()
            {
                MasterId = this.id,
                StoreTransactionMasterId = this.Invoice.id,
                StoreUserMasterId = this.User.id,
                RegularTickets = this.RegularTickets,
                RegularSales = this.RegularSales,
                RegularUnits = this.RegularUnits,
                ReportDate = Charm.Objects.Dto.DtoHelper.AsRepV3DateTime(this.ReportDate).Value,
                ReturnedSales = this.ReturnedSales,
                ReturnedUnits = this.ReturnedUnits,
                SplitSales = this.SplitSales,
                SplitTickets = this.SplitTickets,
                SplitUnits = this.SplitUnits
            };
        }

        #endregion
    }

    /// <summary>
    /// This is a High severity workaround. Usage of InvoiceUserKpiEntry will override other entries in Invoice.Kpis even of other user, when users save a new entry in the same day,
    /// thus damaging everyone else in the system. Use this class to only process the current user's entries.
    /// </summary>
    class UserKpiEntry
    {
        /// <summary>
        /// The user whose figures these are; IsEqualTo matches it to a stored entry by id, not by
        /// object identity.
        /// </summary>
        public User User { get; set; }
        public DateTime ReportDate { get; set; }
        public decimal RegularSales { get; set; }
        public decimal RegularTickets { get; set; }
        public decimal RegularUnits { get; set; }
        public decimal SplitSales { get; set; }
        public decimal SplitTickets { get; set; }
        public decimal SplitUnits { get; set; }
        public decimal ReturnedUnits { get; set; }
        public decimal ReturnedSales { get; set; }

        /// <summary>
        /// Every field must match exactly. ReportDate is compared with its time of day, so the same
        /// day at two different times counts as different. Decimal 1.0 equals 1.00, since decimal
        /// equality ignores scale. User must be set on both sides, as their ids are read directly.
        /// The Invoice link is not compared.
        /// </summary>
        public bool IsEqualTo(InvoiceUserKpiEntry other)
        {
            return
                User.id == other.User.id &&
                ReportDate == other.ReportDate &&
                RegularSales == other.RegularSales &&
                RegularTickets == other.RegularTickets &&
                RegularUnits == other.RegularUnits &&
                SplitSales == other.SplitSales &&
                SplitTickets == other.SplitTickets &&
                SplitUnits == other.SplitUnits &&
                ReturnedUnits == other.ReturnedUnits &&
                ReturnedSales == other.ReturnedSales;
        }
    }

}
