using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Data.SqlClient;
using NLog;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
	public class DatabaseIntegrityChecker
	{
		private Logger _logger = LogManager.GetCurrentClassLogger();
		private readonly IAppSession _appSession;

		public DatabaseIntegrityChecker(IAppSession appSession)
		{
			_appSession = appSession;
		}

		/// <summary>
		/// Runs SQL Server's consistency check of the session's database on a pool thread; a
		/// corruption it finds comes back as the SqlException of the command.
		/// </summary>
		public Task DoIntegrityCheck()
		{
			return Task.Run(() =>
			{
				_logger.Info("Checking the integrity of the database");
				using (var session = _appSession.BeginNewSession())
					session.ExecuteNonQuery("DBCC CHECKDB WITH NO_INFOMSGS");
				_logger.Info("Database integrity check passed");
			});
		}
	}
}
