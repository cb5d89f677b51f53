namespace Galtefen.Framework.Business.Services.Application
{
    /// <summary>
    /// What ApplicationManager.initializeSecurity does with an unregistered station: AutoAdd
    /// registers it, doNotAllow refuses the start, retry asks again.
    /// </summary>
    public enum NewStationAction
    {
        AutoAdd,
        doNotAllow,
        retry
    }
}
