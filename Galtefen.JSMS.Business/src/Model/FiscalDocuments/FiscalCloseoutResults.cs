/*
 * Stores the result of one fiscal closeout for a report date and an optional location: invoice and
 * credit-note counts, their total amounts, and a source document string. The class has no logic of
 * its own. Every value is stored exactly as set, and nothing here checks that the counts match the
 * totals or that they are not negative. It implements IStoreFiscalCloseoutResults through these
 * properties and replicates through ReplicatedEntityBO, identified by its EntityType.
 */
using System;
using Galtefen.Charm.Objects.Specs.Store.Fiscal;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.FiscalDocuments
{
    public class FiscalCloseoutResults : ReplicatedEntityBO, IStoreFiscalCloseoutResults
    {
        public FiscalCloseoutResults(DevExpress.Xpo.Session sess) : base(sess)
        {
        }

        /// <summary>
        /// Date the closeout covers. It is stored as given and not rounded to midnight here.
        /// </summary>
        private DateTime _reportDate;
        public DateTime ReportDate 
        {
            get { return _reportDate; }
            set { SetPropertyValue(nameof(ReportDate), ref _reportDate, value); }
        }

        /// <summary>
        /// Nullable, so a closeout can be stored without a location.
        /// </summary>
        private Guid? _locationGid;
        public Guid? LocationGid 
        {
            get { return _locationGid; }
            set { SetPropertyValue(nameof(LocationGid), ref _locationGid, value); }
        }

        private int _numberOfInvoices;
        public int NumberOfInvoices 
        {
            get 
            {
                return _numberOfInvoices;
            }
            set 
            {
                SetPropertyValue(nameof(NumberOfInvoices), ref _numberOfInvoices, value);
            }
        }

        /// <summary>
        /// Decimal total, stored as set. It is not computed from NumberOfInvoices or from any
        /// invoice rows in this class.
        /// </summary>
        private decimal _totalInvoiceAmount;
        public decimal TotalInvoiceAmount
        {
            get 
            {
                return _totalInvoiceAmount;
            }
            set 
            {
                SetPropertyValue(nameof(TotalInvoiceAmount), ref _totalInvoiceAmount, value);
            }
        }

        private int _numberOfCreditNotes;
        public int NumberOfCreditNotes
        {
            get 
            {
                return _numberOfCreditNotes;
            }
            set 
            {
                SetPropertyValue(nameof(NumberOfCreditNotes), ref _numberOfCreditNotes, value);
            }
        }

        /// <summary>
        /// Credit-note total, kept separately from the invoice total. Nothing here nets the two
        /// totals against each other.
        /// </summary>
        private decimal _totalCreditNotesAmount;
        public decimal TotalCreditNotesAmount
        {
            get 
            {
                return _totalCreditNotesAmount;
            }
            set 
            {
                SetPropertyValue(nameof(TotalCreditNotesAmount), ref _totalCreditNotesAmount, value);
            }
        }

        private string _sourceDoc;
        public string SourceDoc 
        {
            get 
            {
                return _sourceDoc;
            }
            set 
            {
                SetPropertyValue(nameof(SourceDoc), ref _sourceDoc, value);
            }
        }

        /// <summary>
        /// Fixed replicated-entity kind this class reports to ReplicatedEntityBO.
        /// </summary>
        public override ReplicatedEntityType EntityType =>   ReplicatedEntityType.StoreFiscalCloseoutResults;
    }
}
