/*
 * Keeps persisted progress markers for the external site API: when inventory was last merged, when
 * sales were last downloaded, and the sequence number reached by that download. GetRecord supplies
 * the record, using the stored row if one exists.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;
using System;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Model.Interface.CharmSysCloudExtSiteApi
{
    public class CharmSysCloudExtSiteApiStatus : BaseDO
    {
        public CharmSysCloudExtSiteApiStatus(Session sess) : base(sess)
        {
        }

        DateTime? _lastInventoryMergeTime;
        public DateTime? LastInventoryMergeTime
        {
            get => _lastInventoryMergeTime;
            set => SetPropertyValue(nameof(LastInventoryMergeTime), ref _lastInventoryMergeTime, value);
        }
        
        DateTime? _lastSalesDownloadTime;
        public DateTime? LastSalesDownloadTime
        {
            get => _lastSalesDownloadTime;
            set => SetPropertyValue(nameof(LastSalesDownloadTime), ref _lastSalesDownloadTime, value);
        }
        
        int _lastSalesDownloadSequence;
        public int LastSalesDownloadSequence
        {
            get => _lastSalesDownloadSequence;
            set => SetPropertyValue(nameof(LastSalesDownloadSequence), ref _lastSalesDownloadSequence, value);
        }

        /// <summary>
        /// Returns the first stored row, or a new unsaved instance bound to the session when the
        /// table is empty. Its fields are then null or 0, and it is only written when the session
        /// commits. The query has no ordering, so the table should hold a single row.
        /// </summary>
        public static async Task<CharmSysCloudExtSiteApiStatus> GetRecord(Session sess)
        {
            return await sess.Query<CharmSysCloudExtSiteApiStatus>().FirstOrDefaultAsync() ?? new CharmSysCloudExtSiteApiStatus(sess);
        }
    }
}
