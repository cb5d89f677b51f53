namespace Galtefen.Framework.Business.Services.Application
{
    /// <summary>
    /// The definition of an application: its code, its database and what to do with a station
    /// that is not registered yet.
    /// </summary>
    public interface IApplication
    {
        string appCode();

        Database appDatabase();

        NewStationAction stationNotInDatabase(AppSession sess);
    }
}
