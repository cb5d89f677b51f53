/*
 * Reads the Release value under the v4 Full setup key in the 32-bit view of the local-machine
 * registry and maps it to a .NET Framework 4.5+ version label. The local function checks
 * thresholds from highest to lowest, so the first one the value meets or exceeds picks the label.
 */
using Microsoft.Win32;

namespace Galtefen.Charm.Common.Helpers
{
    public static class DotNetVersionDetector
    {
        public static string Get45PlusFromRegistry()
        {
            using (RegistryKey ndpKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                // A missing key or a missing Release value both give "Unknown" instead of an
                // exception.
                if (ndpKey != null && ndpKey.GetValue("Release") != null)
                {
                    return CheckFor45PlusVersion((int)ndpKey.GetValue("Release"));
                }
                else
                {
                    return "Unknown";
                }
                    
            }

            // Checking the version using >= will enable forward compatibility.
            string CheckFor45PlusVersion(int releaseKey)
            {
                // Example: 461900 is below 528040 but meets 461808, so it reports "4.7.2". A value
                // between two thresholds takes the lower label.
                if (releaseKey >= 528040)
                    return "4.8.0 or later";
                if (releaseKey >= 461808)
                    return "4.7.2";
                if (releaseKey >= 461308)
                    return "4.7.1";
                if (releaseKey >= 460798)
                    return "4.7";
                if (releaseKey >= 394802)
                    return "4.6.2";
                if (releaseKey >= 394254)
                    return "4.6.1";
                if (releaseKey >= 393295)
                    return "4.6";
                if (releaseKey >= 379893)
                    return "4.5.2";
                if (releaseKey >= 378675)
                    return "4.5.1";
                if (releaseKey >= 378389)
                    return "4.5";
                // This code should never execute. A non-null release key should mean
                // that 4.5 or later is installed.
                return "No 4.5 or later version detected";
            }
        }
    }
}
