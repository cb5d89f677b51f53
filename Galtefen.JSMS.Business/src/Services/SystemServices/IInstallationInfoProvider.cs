namespace Galtefen.JSMS.Business.Services.SystemServices
{
    /// <summary>
    /// What the installer recorded for this machine's install (InstallationInfoProvider).
    /// </summary>
    public interface IInstallationInfoProvider
    {
        CurrentVersionInfo GetCurrentVersionInfo();
        bool IsServerInstall();
    }
}
