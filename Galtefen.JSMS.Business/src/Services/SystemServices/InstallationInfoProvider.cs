/*
 * Reads the uninstall registry entry of one fixed product under HKEY_LOCAL_MACHINE into a
 * CurrentVersionInfo, and uses it to decide whether the install is a server setup. Every call
 * reads the registry again.
 */
using System;
using Microsoft.Win32;

namespace Galtefen.JSMS.Business.Services.SystemServices
{
    public class InstallationInfoProvider:IInstallationInfoProvider
    {
        private const string RegistryBase =
           "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{FFD469DD-871F-4E45-B521-2D8C2CBC19AF}_is1";

        private readonly string _registryBase;

        public InstallationInfoProvider()
        {
            _registryBase = RegistryBase;
        }

        public CurrentVersionInfo GetCurrentVersionInfo()
        {
            var currentVersion = new CurrentVersionInfo() { Installed = false };

            // Opens the key read-only. If the key is missing the result is null, so Installed
            // stays false and every value field stays null, while MachineName is still filled.
            // Values that are absent or are not strings also come back null through the as casts.
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(
                _registryBase, false))
            {
                currentVersion.MachineName = Environment.MachineName;

                if (registryKey != null)
                {
                    currentVersion.Installed = true;
                    currentVersion.DisplayName = registryKey.GetValue("DisplayName") as string;
                    currentVersion.DisplayVersion = registryKey.GetValue("DisplayVersion") as string;
                    currentVersion.SelectedComponents = registryKey.GetValue("Inno Setup: Selected Components") as string;
                    currentVersion.SetupType = registryKey.GetValue("Inno Setup: Setup Type") as string;
                    currentVersion.InstallLocation = registryKey.GetValue("InstallLocation") as string;
                }

                return currentVersion;
            }
        }

        public bool IsServerInstall()
        {
            var versionInfo = GetCurrentVersionInfo();
            // Uses an exact, case-sensitive match. When nothing is installed, SetupType is null,
            // so the result is false.
            return versionInfo.SetupType == "tserver";
        }
    }
}
