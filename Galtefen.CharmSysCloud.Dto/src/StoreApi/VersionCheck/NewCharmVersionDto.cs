/*
 * Holds a new version for a channel with its Url and a Key string.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck
{
    public class NewCharmVersionDto
    {
        public string Channel { get; set; }
        public string Version { get; set; }
        public string Url { get; set; }
        public string Key { get; set; }
    }
}
