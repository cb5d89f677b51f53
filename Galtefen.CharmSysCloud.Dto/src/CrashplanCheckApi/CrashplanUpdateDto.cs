/*
 * Carries one computer's last full, differential and transaction backup dates as plain strings,
 * along with its local and remote addresses.
 */
namespace Galtefen.CharmSysCloud.Dto.CrashplanCheckApi
{
    public class CrashplanUpdateDto
    {
        public string CrashplanComputerGuid { get; set; }
        public string LastFullBackupDate { get; set; }
        public string LastDiffBackupDate { get; set; }
        public string LastTranBackupDate { get; set; }
        public string LocalAddress { get; set; }
        public string RemoteAddress { get; set; }
    }
}
