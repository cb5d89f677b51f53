/*
 * Reports the outcome of a new-version request as one Success flag.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck
{
    public class NewCharmVersionResultsDto
    {
        public bool Success { get; set; }
    }
}
