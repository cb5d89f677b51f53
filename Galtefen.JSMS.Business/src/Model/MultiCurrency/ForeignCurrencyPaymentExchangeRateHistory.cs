/*
 * Records one change of a foreign-currency payment exchange rate: who made it, when, and the rate
 * before and after. The record is linked to its parent rate through the
 * ForeignCurrencyPaymentExchangeRateHistory association, which the parent's History collection
 * shares. AsCharmObject turns the record into a replication DTO, replacing linked objects with
 * their ids.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Lookups;
using Galtefen.Charm.Objects.Dto;

namespace Galtefen.JSMS.Business.Model.MultiCurrency
{
    public class ForeignCurrencyPaymentExchangeRateHistory : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreForeignCurrencyPaymentExchangeRateHistoryDto>
    {
        public ForeignCurrencyPaymentExchangeRateHistory(Session sess) : base(sess) { }

        #region ProductExchangeRate

        private ForeignCurrencyPaymentExchangeRate _productExchangeRate;
        /// <summary>
        /// The association name must match the one on the parent's History collection so that XPO
        /// pairs the two sides. The column name is fixed explicitly.
        /// </summary>
        [Association("ForeignCurrencyPaymentExchangeRateHistory"), Persistent("foreignCurrencyPaymentExchangeRateId")]
        public ForeignCurrencyPaymentExchangeRate ForeignCurrencyPaymentExchangeRate
        {
            get { return _productExchangeRate; }
            set { SetPropertyValue("ForeignCurrencyPaymentExchangeRate", ref _productExchangeRate, value); }
        }
        #endregion

        #region ModifiedBy

        private User _modifiedBy;
        public User ModifiedBy
        {
            get { return _modifiedBy; }
            set { SetPropertyValue("ModifiedBy", ref _modifiedBy, value); }
        }
        #endregion

        #region ModifiedDate

        private DateTime _modifiedDate;
        public DateTime ModifiedDate
        {
            get { return _modifiedDate; }
            set { SetPropertyValue("ModifiedDate", ref _modifiedDate, value); }
        }
        #endregion

        /// <summary>
        /// Nullable because the first entry for a newly created rate has no earlier value;
        /// CreateHistoryRecordIfNeeded passes a null OriginalRate here.
        /// </summary>
        private Decimal? _oldRate;
        [DbType("decimal(19, 11)")]
        public Decimal? OldRate
        {
            get { return _oldRate; }
            set { SetPropertyValue("OldRate", ref _oldRate, value); }
        }

        private Decimal _newRate;
        /// <summary>
        /// Uses the same decimal(19, 11) type as the parent's Rate, so values copy across without
        /// loss.
        /// </summary>
        [DbType("decimal(19, 11)")]
        public Decimal NewRate
        {
            get { return _newRate; }
            set { SetPropertyValue("NewRate", ref _newRate, value); }
        }   

        public StoreForeignCurrencyPaymentExchangeRateHistoryDto AsCharmObject()
        {
            return new StoreForeignCurrencyPaymentExchangeRateHistoryDto()
            {
                ForeignCurrencyPaymentExchangeRateMasterId = this.ForeignCurrencyPaymentExchangeRate?.id ?? 0,
                MasterId = this.id,
                ModifiedByMasterId = this.ModifiedBy?.id,
                ModifiedDate = DtoHelper.AsRepV3DateTime(this.ModifiedDate),
                NewRate = this.NewRate,
                OldRate = this.OldRate,
            };
        }

        /// <summary>
        /// Returns the typed DTO to callers that use the non-generic interface.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }
    }
}
