using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Data.SqlClient;
using NLog;

namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
	public class DatabaseIntegrityChecker
	{
		private Logger _logger = LogManager.GetCurrentClassLogger();
		private readonly IAppSession _appSession;

		/// <summary>
		/// Only stores the session; the class currently defines no check of its own.
		/// </summary>
		public DatabaseIntegrityChecker(IAppSession appSession)
		{
			_appSession = appSession;
		}
	}
}
