/*
 * Keeps an app session. RecreateReportingTables opens a unit of work from it and disposes it at
 * once.
 */
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Store;

public class TenderTypesReportingTablesService
{
	private IAppSession _session;

	public TenderTypesReportingTablesService(IAppSession session)
	{
		_session = session;
	}

	public void RecreateReportingTables()
	{
		using (_session.BeginUnitOfWork()) { }
	}
}
