/*
 * Tells whether to upgrade and, through Url, where the upgrade can be found.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck
{
    public class UpdateCheckResultsDto
    {
        public bool DoUpgrade { get; set; }
        public string Url { get; set; }
    }
}
