/*
 * Keeps one row of summed sales figures for a report date, split into sales and other items, with
 * tax totals and the store time of the last update, and converts it to a DTO for replication. The
 * class only holds the totals and computes none of them. Unlike the other replicated entities
 * here, its DTO carries no audit fields or Gid, only the row's id as MasterId and the figures.
 */
using System;

using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model.Store
{
    public class RolledUpDailySales : Galtefen.JSMS.Business.Model.Base.BaseDO
        , Galtefen.JSMS.Business.Model.Base.IRepV3RootEntityReplicatedToSlave<Galtefen.Charm.Objects.Dto.Transactions.StoreRolledUpDailySalesDto>
    {
        public RolledUpDailySales(Session session) : base(session) { }

        /// <summary>
        /// Only the date part reaches the DTO, so any time of day stored here is dropped on
        /// replication.
        /// </summary>
        DateTime _reportDate;
        public DateTime ReportDate
        {
            get { return _reportDate; }
            set { SetPropertyValue<DateTime>("ReportDate", ref _reportDate, value); }
        }

        decimal _salesSubTotal;
        public decimal SalesSubTotal
        {
            get { return _salesSubTotal; }
            set { SetPropertyValue<decimal>("SalesSubTotal", ref _salesSubTotal, value); }
        }

        decimal _otherItemsSubTotal;
        public decimal OtherItemsSubTotal
        {
            get { return _otherItemsSubTotal; }
            set { SetPropertyValue<decimal>("OtherItemsSubTotal", ref _otherItemsSubTotal, value); }
        }

        int _salesUnits;
        public int SalesUnits
        {
            get { return _salesUnits; }
            set { SetPropertyValue<int>("SalesUnits", ref _salesUnits, value); }
        }

        int _otherUnits;
        public int OtherUnits
        {
            get { return _otherUnits; }
            set { SetPropertyValue<int>("OtherUnits", ref _otherUnits, value); }
        }

        decimal _taxTotal;
        public decimal TaxTotal
        {
            get { return _taxTotal; }
            set { SetPropertyValue<decimal>("TaxTotal", ref _taxTotal, value); }
        }

        /// <summary>
        /// A second tax total kept apart from TaxTotal; both are copied to the DTO under the same
        /// names.
        /// </summary>
        decimal _tax2Total;
        public decimal Tax2Total
        {
            get { return _tax2Total; }
            set { SetPropertyValue<decimal>("Tax2Total", ref _tax2Total, value); }
        }

        /// <summary>
        /// Stored on its own, apart from the subtotals and taxes; nothing here checks that it
        /// equals their sum.
        /// </summary>
        decimal _transactionTotal;
        public decimal TransactionTotal
        {
            get { return _transactionTotal; }
            set { SetPropertyValue<decimal>("TransactionTotal", ref _transactionTotal, value); }
        }

        int _salesTransactions;
        public int SalesTransactions
        {
            get { return _salesTransactions; }
            set { SetPropertyValue<int>("SalesTransactions", ref _salesTransactions, value); }
        }

        int _otherTransactions;
        public int OtherTransactions
        {
            get { return _otherTransactions; }
            set { SetPropertyValue<int>("OtherTransactions", ref _otherTransactions, value); }
        }

        /// <summary>
        /// Passed to the DTO unchanged, with its time of day kept and without the date helper the
        /// other entities apply to their timestamps.
        /// </summary>
        DateTime _lastUpdateStoreTime;
        public DateTime LastUpdateStoreTime
        {
            get { return _lastUpdateStoreTime; }
            set { SetPropertyValue<DateTime>("LastUpdateStoreTime", ref _lastUpdateStoreTime, value); }
        }

        #region IRepV3EntityReplicatedToSlave Members

        object Base.IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }

        /// <summary>
        /// Builds a fresh DTO on each call. A ReportDate holding 14:30 on some day goes across as
        /// midnight of that day, while every total and count is copied as is.
        /// </summary>
        public Charm.Objects.Dto.Transactions.StoreRolledUpDailySalesDto AsCharmObject()
        {
            return new Charm.Objects.Dto.Transactions.StoreRolledUpDailySalesDto()
            {
                MasterId = this.id,
                ReportDate = this.ReportDate.Date,
                LastUpdateStoreTime = this.LastUpdateStoreTime,
                OtherItemsSubTotal = this.OtherItemsSubTotal,
                OtherTransactions = this.OtherTransactions,
                OtherUnits = this.OtherUnits,
                SalesSubTotal = this.SalesSubTotal,
                SalesTransactions = this.SalesTransactions,
                SalesUnits = this.SalesUnits,
                Tax2Total = this.Tax2Total,
                TaxTotal = this.TaxTotal,
                TransactionTotal = this.TransactionTotal
            };
        }

        #endregion
    }
}
