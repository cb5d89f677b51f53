/*
 * Default IApplication: returns the code "GALTEFEN", a new Database object on each call, and
 * AutoAdd for stations not yet in the database.
 */
namespace Galtefen.Framework.Business.Services.Application;

public class BaseApplication : IApplication
{
	public string appCode()
	{
		return "GALTEFEN";
	}

	public Database appDatabase()
	{
		return new Database();
	}

	public NewStationAction stationNotInDatabase(AppSession sess)
	{
		return NewStationAction.AutoAdd;
	}
}
