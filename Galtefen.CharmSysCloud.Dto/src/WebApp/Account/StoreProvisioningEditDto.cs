/*
 * Holds a subset of a store's settings: keys, server and backup account details, release and
 * feature flags, app and realtime settings. Each property has a property of the same name and type
 * on StoreEditDto, so values can be copied across by name; unlike StoreEditDto it has no Code, no
 * FormattedDescrip and no child collections.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreProvisioningEditDto
    {
        public int? Id { get; set; }
        public string ApiKey { get; set; }
        public string Descrip { get; set; }
        public string ServerSaltId { get; set; }
        public string ServerEmailAddress { get; set; }
        public string SeafilePassword { get; set; }
        public string CrashplanPassword { get; set; }
        public int CurrentCharmReleaseId { get; set; }
        public int CharmVersionId { get; set; }
        public bool FeatureInventorySync { get; set; }
        public bool FeatureWebSync { get; set; }
        public bool FeatureCustomerOrders { get; set; }
        public bool FeatureSalesSync { get; set; }
        public DateTime? LastConnected { get; set; }
        /// <summary>
        /// Set directly; the class does not implement IDtoWithError, so WithError does not apply.
        /// </summary>
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
        public bool OrderingInApp { get; set; }
        public bool VisibleInApp { get; set; }
        public string MobileAppId { get; set; }
        public int PickupInStoreWaitTime { get; set; }
        public int IxmezoAppThemeId { get; set; }
        public decimal TaxRate { get; set; }
        public bool TakeCreditCardInApp { get; set; }
        public int CharmReleaseChannelId { get; set; }
        public string StoreLogoImageUrl { get; set; }
        public bool ShowInRealtime { get; set; }
        public string RealtimeCode { get; set; }
        public string RealtimeName { get; set; }
        public string StoreIpAddress { get; set; }
        public string CharmUrlFormat { get; set; }
        public string CouchUrlFormat { get; set; }
        public bool HasCrashplan { get; set; }
        public string CrashplanComputerGuid { get; set; }
    }
}
