/*
 * Keeps a persistent status record for price lists: the Gid and revision number of the active
 * price list, that revision's time as text, an error count and the last update time. Every setter
 * uses SetPropertyValue, so the XPO session tracks assigned values and saves them when it commits.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Pulling
{
    public class PriceListStatus : BaseDO
    {
        public PriceListStatus(Session sess) : base(sess)
        {
        }

        Guid _activePriceListGid;
        public Guid ActivePriceListGid
        {
            get { return _activePriceListGid; }
            set { SetPropertyValue("ActivePriceListGid", ref _activePriceListGid, value); }
        }

        int _activePriceListRev;
        public int ActivePriceListRev
        {
            get { return _activePriceListRev; }
            set { SetPropertyValue("ActivePriceListRev", ref _activePriceListRev, value); }
        }

        /// <summary>
        /// Held as a string rather than a DateTime, so its format is whatever the writer stores;
        /// nothing here parses or checks it.
        /// </summary>
        string _activePriceListRevTime;
        public string ActivePriceListRevTime
        {
            get { return _activePriceListRevTime; }
            set { SetPropertyValue("ActivePriceListRevTime", ref _activePriceListRevTime, value); }
        }

        /// <summary>
        /// This class never increments or resets the count, so callers own its value.
        /// </summary>
        int _errors;
        public int Errors
        {
            get { return _errors; }
            set { SetPropertyValue("Errors", ref _errors, value); }
        }

        DateTime _lastUpdateTime;
        /// <summary>
        /// last update time
        /// </summary>
        public DateTime LastUpdateTime
        {
            get { return _lastUpdateTime; }
            set { SetPropertyValue("LastUpdateTime", ref _lastUpdateTime, value); }
        }

    }
}
