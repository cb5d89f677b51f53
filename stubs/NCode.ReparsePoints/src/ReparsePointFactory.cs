// Stand-in for the NCode.ReparsePoints package (not served here), with only the members that
// Galtefen.Charm.Configuration calls: ReparsePointFactory.Provider.CreateLink(link, target,
// LinkType.Junction). On Unix (Mono) the folder link is a symbolic link made through libc's
// symlink; on Windows it is a junction made by "mklink /J".
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace NCode.ReparsePoints
{
    public enum LinkType
    {
        Junction
    }

    public interface IReparsePointProvider
    {
        void CreateLink(string path, string target, LinkType type);
    }

    public static class ReparsePointFactory
    {
        public static IReparsePointProvider Provider { get; } = new ReparsePointProvider();
    }

    internal class ReparsePointProvider : IReparsePointProvider
    {
        [DllImport("libc", SetLastError = true)]
        private static extern int symlink(string target, string linkPath);

        public void CreateLink(string path, string target, LinkType type)
        {
            if (Environment.OSVersion.Platform == PlatformID.Unix || Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                if (symlink(Path.GetFullPath(target), Path.GetFullPath(path)) != 0)
                    throw new IOException($"Could not link {path} to {target}", new Win32Exception(Marshal.GetLastWin32Error()));
                return;
            }

            var start = new ProcessStartInfo("cmd.exe", $"/c mklink /J \"{path}\" \"{target}\"")
            {
                UseShellExecute = false,
                CreateNoWindow = true
            };
            using (var process = Process.Start(start))
            {
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new IOException($"Could not link {path} to {target}");
            }
        }
    }
}
