namespace Galtefen.Framework.Business.Services
{
    /// <summary>
    /// The application's start: its system session and the security set-up of this station.
    /// </summary>
    public interface IApplicationManager
    {
        string AppCode { get; }

        AppSession systemAppSession { get; }

        bool initializeSecurity();
    }
}
