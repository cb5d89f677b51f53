/*
 * Holds the latest version found for a channel, with its Url.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck
{
    public class LatestVersionResultDto
    {
        public string Channel { get; set; }
        public string Version { get; set; }
        public string Url { get; set; }
    }
}
