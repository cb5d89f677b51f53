using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace Charm.Tests.Cli
{
    /// <summary>
    /// A store laid out for charmc as its users run it: charm.config in a folder that charmc sees at
    /// /usr/share/Charm (CommonApplicationData under Mono; bound there in the child's own mount
    /// namespace, so the machine's file is not touched), the SQLite database folder that
    /// CHARM_DB_DIR names, and a working folder. charmc runs as a child process (its Main ends some
    /// paths with Environment.Exit), bounded by a timeout.
    /// </summary>
    internal sealed class Charmc : IDisposable
    {
        public const string Catalog = "charmcli";

        public readonly string Root = Path.Combine(Path.GetTempPath(), "charm-cli-" + Guid.NewGuid().ToString("N"));
        public string ShareFolder => Path.Combine(Root, "share");
        public string DbFolder => Path.Combine(Root, "db");
        public string WorkFolder => Path.Combine(Root, "work");
        public string ConfigFile => Path.Combine(ShareFolder, "default", "charm.config");

        /// <summary>The SQL Server connection string charmc builds from the config, naming this store's file.</summary>
        public string ConnectionString => "data source=127.0.0.1;initial catalog=" + Path.Combine(DbFolder, Catalog) + ";";

        /// <summary>
        /// Lays out the store; unless newDatabase, its database holds what a migrated store's has
        /// and charmc reads at every start (the RepV3Status view, a replicated-entity status row),
        /// which the migrations make on SQL Server and not on SQLite.
        /// </summary>
        public Charmc(string cloudUrl = "", string apiKey = "key-store-1", bool newDatabase = false)
        {
            Directory.CreateDirectory(Path.Combine(ShareFolder, "default"));
            Directory.CreateDirectory(DbFolder);
            Directory.CreateDirectory(WorkFolder);
            // What 012 makes at a first start; the child binds its own folder over it.
            Directory.CreateDirectory("/usr/share/Charm");
            File.WriteAllText(ConfigFile, "{\n" +
                "  \"apiKey\": \"" + apiKey + "\",\n" +
                "  \"computerGuid\": \"" + Guid.NewGuid() + "\",\n" +
                "  \"computerId\": \"cli-test\",\n" +
                "  \"installType\": \"server\",\n" +
                "  \"connection\": { \"databaseLocation\": \"127.0.0.1\", \"databaseName\": \"" + Catalog + "\", \"databaseType\": \"mssql\", \"databaseUser\": \"\", \"databasePassword\": \"\" },\n" +
                "  \"charmCloud\": { \"charmCloudUrl\": \"" + cloudUrl + "\", \"secret\": \"\" }\n" +
                "}");
            if (newDatabase) return;
            using (var uow = Open())
            {
                uow.ExecuteNonQuery("CREATE TABLE RepV3Status (lastChange DATETIME)");
                uow.ExecuteNonQuery("INSERT INTO RepV3Status (lastChange) VALUES (CURRENT_TIMESTAMP)");
                uow.ExecuteNonQuery("CREATE TABLE RepV3EntityStatus (Seq INTEGER PRIMARY KEY, EntityType INTEGER, EntityId INTEGER, Deleted INTEGER)");
                uow.ExecuteNonQuery("INSERT INTO RepV3EntityStatus VALUES (1, 0, 0, 0)");
            }
        }

        /// <summary>A unit of work on the store's database, to lay out data and read it back.</summary>
        public UnitOfWork Open()
        {
            return new UnitOfWork(XpoDefault.GetDataLayer(ConnectionString, AutoCreateOption.DatabaseAndSchema));
        }

        public void Dispose()
        {
            // rm rather than Directory.Delete: charmc leaves a folder named with backslashes (its
            // telemetry storage "C:\charm\TelemetryStorage\<key>"), which MONO_IOMAP would map.
            using (var rm = Process.Start(new ProcessStartInfo("rm", "-rf " + Quote(Root)) { UseShellExecute = false }))
            {
                rm.WaitForExit(30000);
            }
        }

        public sealed class Result
        {
            public int ExitCode;
            public string Output;
            public override string ToString() => "exit " + ExitCode + "\n" + Output;
        }

        /// <summary>Runs "charmc.exe args" in the working folder, typing input on its console.</summary>
        public Result Run(string input, params string[] args)
        {
            var charmc = Path.Combine(Path.GetDirectoryName(typeof(Charmc).Assembly.Location), "charmc.exe");
            var script = "mount --bind \"$0\" /usr/share/Charm && exec mono \"$@\"";
            var arguments = new[] { "-m", "--", "sh", "-c", script, ShareFolder, charmc }.Concat(args).Select(Quote);
            var psi = new ProcessStartInfo("unshare", string.Join(" ", arguments))
            {
                WorkingDirectory = WorkFolder,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            psi.EnvironmentVariables["CHARM_DB_DIR"] = DbFolder;
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";

            var output = new StringBuilder();
            using (var p = new Process { StartInfo = psi })
            {
                p.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                p.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (output) output.AppendLine(e.Data); };
                p.Start();
                p.BeginOutputReadLine();
                p.BeginErrorReadLine();
                if (input != null) p.StandardInput.Write(input);
                p.StandardInput.Close();
                if (!p.WaitForExit(90000))
                {
                    try { p.Kill(); } catch (InvalidOperationException) { }
                    throw new TimeoutException("charmc " + string.Join(" ", args) + " did not end:\n" + output);
                }
                p.WaitForExit();
                lock (output) return new Result { ExitCode = p.ExitCode, Output = output.ToString() };
            }
        }

        private static string Quote(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
    }
}
