using System;
using System.IO;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Framework.Model.Settings;
using Galtefen.JSMS.Business.Model.Interface.Clutch;
using Xunit;

namespace Charm.Tests.Cli
{
    /// <summary>charmc's mall and loyalty interfaces (clutch) on a store laid out by <see cref="Charmc"/>.</summary>
    public class MallInterfacesTests : IDisposable
    {
        private readonly Charmc _charmc = new Charmc();

        public void Dispose() => _charmc.Dispose();

        private void Settings(UnitOfWork uow, params string[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
                new SystemSetting(uow) { setting = pairs[i], value = pairs[i + 1] };
        }

        /// <summary>
        /// With nothing at 127.0.0.1:22 the upload fails at the connection; what matters is that it is
        /// reached: the files just written are found by the names the generator hands on.
        /// </summary>
        [Fact]
        public void ClutchWritesItsFilesAndTakesThemToTheSftpUpload()
        {
            using (var uow = _charmc.Open())
            {
                Settings(uow, SettingKeys.skSystemInternationalStoreId, "UY-TIENDA1");
                new ClutchInterfaceSettings(uow) { Enabled = true, RunFrequencyDays = 1, SftpSite = "127.0.0.1", SftpUser = "clutch", SftpPassword = "clave" };
                uow.CommitChanges();
            }
            Directory.CreateDirectory(Path.Combine(_charmc.WorkFolder, "C:", "charm", "interfaces", "clutch"));

            var result = _charmc.Run(null, "clutch");

            var files = Directory.GetFiles(Path.Combine(_charmc.WorkFolder, "C:", "charm", "interfaces", "clutch")).Select(Path.GetFileName).ToList();
            Assert.Contains(files, f => f.StartsWith("user-UY-TIENDA1-"));
            Assert.Contains(files, f => f.StartsWith("transaction-UY-TIENDA1-"));
            Assert.DoesNotContain("File not found", result.Output);
            Assert.Contains("Renci.SshNet", result.Output);
        }
    }
}
