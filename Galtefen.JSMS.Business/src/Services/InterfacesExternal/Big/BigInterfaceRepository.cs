/*
 * Reads and writes the Big interface settings, status and log through the application session.
 * Each method opens a fresh unit of work and disposes it when it returns, so no two calls share an
 * open unit of work.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Interface.Big;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.Big
{
	public class BigInterfaceRepository : IBigInterfaceRepository
	{
		private IAppSession _appSession;

		public BigInterfaceRepository(IAppSession appSession)
		{
			_appSession = appSession;
		}

		public IBigInterfaceSettings GetConfig()
		{
			using (var uow = _appSession.BeginUnitOfWork())
			{
				return uow.Query<BigInterfaceSettings>().FirstOrDefault();
			}
		}

		public IBigInterfaceStatus GetStatus()
		{
			using (var uow = _appSession.BeginUnitOfWork())
			{
				return uow.Query<BigInterfaceStatus>().FirstOrDefault();
			}
		}

		public void AddLogEntry(DateTime runTime, DateTime fromReportDate, DateTime toReportDate, string fileName, string vendor)
		{
			using (var uow = _appSession.BeginUnitOfWork())
			{
				var log = new BigInterfaceLog(uow)
				{
					RunTime = runTime,
					FromReportDate = fromReportDate,
					ToReportDate = toReportDate,
					FileName = fileName,
					Vendor = vendor
				};
				// The log object is created inside uow, so committing the unit of work saves it
				// even though the variable is not read again.
				uow.CommitChanges();
			}
				
		}

		public void UpdateStatus(DateTime runTime, DateTime fromReportDate, DateTime toReportDate)
		{
			using (var uow = _appSession.BeginUnitOfWork())
			{
				// Takes the status row with the lowest id, or creates one when none exists, so
				// repeated runs update a single row instead of adding rows.
				var status = uow.Query<BigInterfaceStatus>().OrderBy(i => i.id).FirstOrDefault() ?? new BigInterfaceStatus(uow);
				status.LastRunTime = runTime;
				status.FromReportDate = fromReportDate;
				status.ToReportDate = toReportDate;

				uow.CommitChanges();
			}
		}
	}
}
