/*
 * Launches the built server executable under mono as a child process in a new temporary data
 * directory and checks it from outside, the way a user would run it. The test polls the Web API's
 * version endpoint until it answers, the process exits, or 60 seconds pass. It then compares the
 * answer with the server assembly's version and calls the WCF service through a client channel.
 * Standard output and standard error go into one buffer, so a failed assertion shows what the
 * process printed. The process is killed in a finally block whether the assertions pass or fail.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.ServiceModel;
using System.Threading;
using Galtefen.JSMS.Business.Interfaces.Services.v11;
using Xunit;

namespace Charm.Tests.Server
{
    /// <summary>
    /// charmserver.exe started as its users start it (mono, MONO_IOMAP=all) on a SQLite file in a
    /// temporary CHARM_DB_DIR: the WCF ServerService answers a client channel on
    /// http://localhost:8080/JSMS and the Web API answers on port 10175 until the process is stopped.
    /// </summary>
    public class ServerStartTests
    {
        [Fact]
        public void StartedServerAnswersWcfAndWebApi()
        {
            // The executable is looked up next to the referenced server assembly, so it has to be
            // copied into the test output folder for the start to work.
            var bin = Path.GetDirectoryName(typeof(Galtefen.JSMS.Server.Program).Assembly.Location);
            var dir = Path.Combine(Path.GetTempPath(), "charm-srvstart-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The path is wrapped in quotes so a folder name with spaces stays a single argument
            // to mono.
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(bin, "charmserver.exe") + "\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = dir
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            start.EnvironmentVariables["CHARM_DB_DIR"] = dir;
            using (var server = Process.Start(start))
            {
                var output = new System.Text.StringBuilder();
                // The handlers run on thread-pool threads and can run at the same time, so both
                // lock the shared builder.
                server.OutputDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                server.ErrorDataReceived += (s, e) => { lock (output) output.AppendLine(e.Data); };
                server.BeginOutputReadLine();
                server.BeginErrorReadLine();
                try
                {
                    string version = null;
                    // While the host is still starting, a refused connection comes out of .Result
                    // as an AggregateException; the loop sleeps 250 ms and tries again until the
                    // deadline.
                    var until = DateTime.Now.AddSeconds(60);
                    using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                        while (version == null && DateTime.Now < until && !server.HasExited)
                        {
                            try { version = client.GetStringAsync("http://127.0.0.1:10175/version").Result; }
                            catch (AggregateException) { Thread.Sleep(250); }
                        }
                    Assert.True(version != null, "no answer on 10175: " + output);
                    // The Web API returns the version serialized as a JSON string, so the expected
                    // body includes the surrounding quotes.
                    Assert.Equal("\"" + typeof(Galtefen.JSMS.Server.Program).Assembly.GetName().Version + "\"", version);

                    var factory = new ChannelFactory<IServerServiceInterface>(new BasicHttpBinding(), "http://127.0.0.1:8080/JSMS");
                    var channel = factory.CreateChannel();
                    Assert.True(channel.Ping());
                    // The start's lines, collected through NLog.config's method-call target: on SQLite the start
                    // stops at its migrations, which StartApplication logs.
                    Assert.Contains(channel.GetLogMessagesSince(-1), l => l.Level == "Error" && l.Message.StartsWith("Error when starting application"));
                    factory.Close();
                }
                finally
                {
                    // Kill is only called while the process is still alive, and the wait is capped
                    // at 10 seconds so a hung process cannot stall the test run.
                    if (!server.HasExited)
                        server.Kill();
                    server.WaitForExit(10000);
                }
            }
        }
    }
}
