/*
 * Stores the exchange rate for one foreign currency, keeps a history of its rate changes, and
 * converts payment amounts between local and foreign currency. OnLoaded keeps the rate read from
 * the database in OriginalRate. CreateHistoryRecordIfNeeded is called by the saving delegate
 * before a save; it compares the current rate with that value and adds a history entry, then
 * stamps the last-modified fields from the entry. The static converters round to cents and can
 * snap to a given local amount, so a round trip gives back that exact amount. AsCharmObject
 * flattens the rate into a replication DTO.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Lookups;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.Charm.Objects.Dto;

namespace Galtefen.JSMS.Business.Model.MultiCurrency
{
    public class ForeignCurrencyPaymentExchangeRate : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreForeignCurrencyPaymentExchangeRateDto>
    {
        public ForeignCurrencyPaymentExchangeRate(Session sess) : base(sess) { }

        #region ForeignCurrency

        private Currency _foreignCurrency;
        [Persistent("foreignCurrencyId")]
        public Currency ForeignCurrency
        {
            get { return _foreignCurrency; }
            set { SetPropertyValue("ForeignCurrency", ref _foreignCurrency, value); }
        }
        #endregion

        private Decimal _rate;
        /// <summary>
        /// Stored with 11 decimal places, so rates keep far more precision than the two-decimal
        /// amounts they convert.
        /// </summary>
        [DbType("decimal(19, 11)")]
        public Decimal Rate
        {
            get { return _rate; }
            set { SetPropertyValue("Rate", ref _rate, value); }
        }

        private DateTime _lastModifiedDate;
        public DateTime LastModifiedDate
        {
            get { return _lastModifiedDate; }
            set { SetPropertyValue("LastModifiedDate", ref _lastModifiedDate, value); }
        }

        private User _lastModifiedByUser;
        [Persistent("lastModifiedByUserId")]
        public User LastModifiedByUser
        {
            get { return _lastModifiedByUser; }
            set { SetPropertyValue("LastModifiedByUser", ref _lastModifiedByUser, value); }
        }

        private Boolean _active = true;
        public Boolean Active
        {
            get { return _active; }
            set { SetPropertyValue("Active", ref _active, value); }
        }

        [Association("ForeignCurrencyPaymentExchangeRateHistory")]
        public XPCollection<ForeignCurrencyPaymentExchangeRateHistory> History
        {
            get { return GetCollection<ForeignCurrencyPaymentExchangeRateHistory>("History"); }
        }

        [NonPersistent]
        public Decimal? OriginalRate { get; set; }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            this.OriginalRate = Rate;
        }

        public void CreateHistoryRecordIfNeeded(User modifiedByUser)
        {
            // This is a lifted comparison: a null OriginalRate never equals Rate, so a new object
            // always reaches the history step.
            if (this.OriginalRate == this.Rate)
                return;

            // Entries with an id of zero or less are treated as not yet stored and are dropped,
            // leaving one pending entry that carries the latest rate. ToList copies the matches
            // first, because removing from History while enumerating it would break the
            // enumeration.
            History.Where(h => h.id <= 0).ToList()
                .ForEach(h =>
                {
                    //This happens when we have two updates of the same during the same "session"
                    History.Remove(h);
                    h.Delete();
                });

            // OldRate is the rate as loaded, not the NewRate of a dropped pending entry, so the
            // single entry spans from the stored rate to the current one.
            var historyEntry = new ForeignCurrencyPaymentExchangeRateHistory(Session)
            {
                ModifiedBy = modifiedByUser,
                ModifiedDate = DateTime.Now,
                OldRate = this.OriginalRate,
                NewRate = this.Rate,
                ForeignCurrencyPaymentExchangeRate = this
            };
            History.Add(historyEntry);
            // Copying from the entry keeps the rate's last-modified stamp identical to its newest
            // history record.
            this.LastModifiedDate = historyEntry.ModifiedDate;
            this.LastModifiedByUser = historyEntry.ModifiedBy;
        }

        /// <summary>
        /// Divides by the rate and rounds to cents. A zero rate returns the amount unchanged
        /// instead of dividing by zero. When localAmount equals the snap amount, the result is
        /// rounded up instead. For example, local 100 at rate 3 gives 100/3*100 = 3333.33…, which
        /// has a ceiling of 3334, so the result is 33.34 rather than the rounded 33.33.
        /// </summary>
        public static decimal ConvertLocalToForegin(decimal localAmount, decimal rate, decimal? localSnapToAmount = null)
        {
            if (rate == 0)
                return localAmount;

            if (localSnapToAmount.HasValue)
            {
                decimal snapToForeign = Math.Ceiling(localSnapToAmount.Value / rate * 100) / 100;
                if (localAmount == localSnapToAmount.Value)
                    return snapToForeign;
            }
            return Math.Round(localAmount / rate, 2);
        }

        /// <summary>
        /// Multiplies and rounds to cents, except that a foreign amount equal to the rounded-up
        /// snap value maps back to the exact snap amount. For example, 33.34 at rate 3 returns 100
        /// instead of 100.02. At rate zero the snap check is skipped and the result is zero.
        /// </summary>
        public static decimal ConvertForeignToLocal(decimal foreignAmount, decimal rate, decimal? localSnapToAmount)
        {
            if (localSnapToAmount.HasValue && rate != 0)
            {
                decimal snapToForeign = Math.Ceiling(localSnapToAmount.Value / rate * 100) / 100;
                if (foreignAmount == snapToForeign)
                    return localSnapToAmount.Value;
            }
            return Math.Round(foreignAmount * rate, 2);
        }

        public StoreForeignCurrencyPaymentExchangeRateDto AsCharmObject()
        {
            return new StoreForeignCurrencyPaymentExchangeRateDto()
            {
                MasterId = this.id,
                Active = this.Active,
                ForeignCurrencyMasterId = this.ForeignCurrency?.id ?? 0,
                LastModifiedByUserMasterId = this.LastModifiedByUser?.id,
                LastModifiedDate = DtoHelper.AsRepV3DateTime(this.LastModifiedDate),
                Rate = this.Rate
            };
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }
    }
}
