using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Charm.Tests.Cli
{
    /// <summary>
    /// The cloud API stand-in (bin/CloudApi.exe) run on a free port of 127.0.0.1 with a data folder
    /// holding one store account, "key-store-1", store 1.
    /// </summary>
    internal sealed class CloudStandIn : IDisposable
    {
        public const string ApiKey = "key-store-1";
        public readonly string DataFolder;
        public readonly string Url;
        public string StoreFolder => Path.Combine(DataFolder, "store-1");
        private readonly Process _process;

        public CloudStandIn(string dataFolder)
        {
            DataFolder = dataFolder;
            Directory.CreateDirectory(StoreFolder);
            File.WriteAllText(Path.Combine(DataFolder, "stores.json"),
                "[{\"ApiKey\": \"" + ApiKey + "\", \"Id\": 1, \"Name\": \"Centro\", \"Code\": \"S1\", \"InternationalId\": \"GT-001\", \"Gid\": \"" + Guid.NewGuid() + "\", \"ReleaseChannel\": \"stable\"}]");

            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port + "/";

            var exe = Path.Combine(Path.GetDirectoryName(typeof(CloudStandIn).Assembly.Location), "CloudApi.exe");
            _process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + DataFolder + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                }
            };
            var started = new ManualResetEventSlim();
            _process.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.StartsWith("Cloud API stand-in on")) started.Set(); };
            _process.Start();
            _process.BeginOutputReadLine();
            // Both redirected streams are read, so the child cannot block on a full pipe.
            _process.BeginErrorReadLine();
            if (!started.Wait(30000))
            {
                // The child is stopped before the timeout is raised.
                Dispose();
                throw new TimeoutException("The cloud API stand-in did not start");
            }
        }

        public void Dispose()
        {
            try
            {
                // HasExited and Kill throw InvalidOperationException when there is no process; the
                // exception is caught so the handle is still freed.
                if (!_process.HasExited) _process.Kill();
                _process.WaitForExit(10000);
            }
            catch (InvalidOperationException) { }
            _process.Dispose();
        }
    }
}
