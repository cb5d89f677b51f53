/*
 * Keeps one UnitOfWork, opened in the constructor, for the whole life of the repository.
 * GetBackupStats returns the first stats row, or creates and commits one. CommitChanges saves
 * edits made to that object through the same UnitOfWork.
 */
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.SystemEntities;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
	public class StatsRepository : IStatsRepository
	{
		private readonly UnitOfWork _uow;

		public StatsRepository(IAppSession appSession)
		{
			_uow = appSession.BeginUnitOfWork();
		}

		public DatabaseBackupStats GetBackupStats()
		{
			var backupStats = _uow.Query<DatabaseBackupStats>().FirstOrDefault();

			if (backupStats == null)
			{
				// The row is created in the shared UnitOfWork, so later edits to it are saved by
				// CommitChanges.
				backupStats = new DatabaseBackupStats(_uow);
				_uow.CommitChanges();
			}

			return backupStats;
		}

		public void CommitChanges() { _uow.CommitChanges(); }
	}
}
