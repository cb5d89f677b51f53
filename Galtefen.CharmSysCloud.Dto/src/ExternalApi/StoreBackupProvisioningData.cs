/*
 * Two messages about a store's backup: the settings a store needs to reach its main backup target,
 * and the latest backup times recorded for it at a verification check.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.ExternalApi
{
    public class StoreBackupProvisioningDataDto
    {
        public string StoreCode { get; set; }
        public Guid StoreGid { get; set; }
        public string StoreTimeZone { get; set; }


        public string BackupMainUrl { get; set; }
        public string BackupMainId { get; set; }
        public string BackupMainPassword { get; set; }

        public string BackupMainSecret { get; set; }
    }

    public class StoreBackupVerificationDto
    {
        public Guid StoreGid { get; set; }
        public DateTime LastVerificationCheckUtcDateTime { get; set; }
        /// <summary>
        /// The three backup times are nullable, unlike the check time, so each one can be left
        /// unset on its own.
        /// </summary>
        public DateTime? LastFullBackupStoreDateTime { get; set; }
        public DateTime? LastDiffBackupStoreDateTime { get; set; }
        public DateTime? LastTranBackupStoreDateTime { get; set; }
    }
}
