/*
 * Carries an Error flag and Message alongside the Version, Channel, Url and integer Ring of a
 * release.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck
{
    public class StoreVersionResultsDto
    {
        public bool Error { get; set; }
        public string Message { get; set; }
        public string Version { get; set; }
        public string Channel { get; set; }
        public string Url { get; set; }
        public int Ring { get; set; }
    }
}
