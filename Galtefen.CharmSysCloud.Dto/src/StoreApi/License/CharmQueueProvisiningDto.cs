/*
 * Queue connection settings for both directions between cloud and store, each with a token, topic,
 * namespace, subscription and renewal and expiration times, plus a type, verification date and
 * store computer id.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.StoreApi.License
{
    public class CharmQueueProvisioning
    {
        public CharmCloudQueueServiceBusConfig Cloud2Store { get; set; } = new CharmCloudQueueServiceBusConfig();
        public CharmCloudQueueServiceBusConfig Store2Cloud { get; set; } = new CharmCloudQueueServiceBusConfig();
        public int Type { get; set; } 

        public DateTime LastSuccessfulVerificationDate { get; set; } = DateTime.MinValue;

        public Guid StoreComputerGid { get; set; } = Guid.Empty;
    }

    public class CharmCloudQueueServiceBusConfig
    {
        public string Token { get; set; } = "";
        public string Topic { get; set; } = "";
        public string FullyQualifiedNameSpace { get; set; } = "";
        /// <summary>
        /// Unlike the other strings, Subscription has no initializer and stays null until set, and
        /// ExpirationDate starts at default(DateTime), which equals DateTime.MinValue.
        /// </summary>
        public string Subscription { get; set; }
        public DateTime RenewalDate { get; set; } = DateTime.MinValue;
        public DateTime ExpirationDate { get; set; }
    }
}
