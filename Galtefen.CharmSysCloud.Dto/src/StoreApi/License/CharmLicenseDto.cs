/*
 * Describes what a store installation is set up for: four feature switches that read false unless
 * set, plus a version code, release channel, URLs and the store's IP address.
 */
namespace Galtefen.CharmSysCloud.Dto.StoreApi.License
{
    public class CharmLicenseDto
    {
        public bool FeatureWebSync { get; set; }
        public bool FeatureInventorySync { get; set; }
        public bool FeatureSalesSync { get; set; }
        public bool FeatureCustomerOrders { get; set; }
        public string CharmVersionCode { get; set; }
        public string CharmUrl { get; set; }
        public string CouchUrl { get; set; }
        public string PublicCouchUrl { get; set; }
        public string CharmReleaseChannelName { get; set; }
        public string StoreIpAddress { get; set; }
    }
}
