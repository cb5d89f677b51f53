using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.CloudData
{
    /// <summary>
    /// Holds various status information about the cloud data.
    /// 
    /// DO NOT DELETE OLD ROWS. THIS TABLE MUST ALWAYS HAVE EXACTLY ONE ROW.
    /// </summary>
    public class CloudDataStatus : BaseDO
    {
        /// <summary>
        /// The revision time from the latest cloud store data update (see k_store_rev).
        /// </summary>
        private DateTime? _cloudStoreUpdateTime;

        /// <summary>
        /// XPO persistence constructor; the one-row rule in the class summary is not enforced here.
        /// </summary>
        public CloudDataStatus(Session session) : base(session) { }

        /// <summary>
        /// Null until the first cloud store update has been recorded.
        /// </summary>
        public DateTime? CloudStoreUpdateTime
        {
            get => _cloudStoreUpdateTime;
            set => SetPropertyValue(nameof(CloudStoreUpdateTime), ref _cloudStoreUpdateTime, value);
        }
    }
}
