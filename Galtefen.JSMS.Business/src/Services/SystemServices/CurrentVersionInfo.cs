/*
 * Data record for one installation: whether it is present, its display name and version, installer
 * setup choices, install folder and the machine name.
 */
namespace Galtefen.JSMS.Business.Services.SystemServices
{
    public class CurrentVersionInfo
    {
        public bool Installed { get; set; }
        public string DisplayName { get; set; }
        public string DisplayVersion { get; set; }
        public string SelectedComponents { get; set; }
        public string SetupType { get; set; }
        public string InstallLocation { get; set; }
        public string MachineName { get; set; }
    }
}
