using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.SystemEntities;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    /// <summary>
    /// The record of the database backups made.
    /// </summary>
    public interface IStatsRepository
    {
        DatabaseBackupStats GetBackupStats();
        void CommitChanges();
    }
}
