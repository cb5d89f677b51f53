using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Application
{
    /// <summary>
    /// What a station not yet in the database gets when the application starts on it.
    /// </summary>
    public enum NewStationAction
    {
        doNotAllow,
        AutoAdd
    }

    /// <summary>
    /// The definition of an application: its code, its database and its policy for unknown stations.
    /// </summary>
    public interface IApplication
    {
        string appCode();

        Galtefen.JSMS.Business.Database.Framework.Database appDatabase();

        NewStationAction stationNotInDatabase(AppSession sess);
    }

    /// <summary>
    /// Starts an application: its system session and the check of this station.
    /// </summary>
    public interface IApplicationManager
    {
        string AppCode { get; }

        AppSession systemAppSession { get; }

        string dbConnectError { get; set; }

        bool initializeSecurity();

        void onAppInitialized();
    }
}
