/*
 * Holds the full editable state of one store: identity, connection urls, pricing and currency,
 * release and version tracking, feature flags, app settings, integration settings, billing fields
 * and backup settings, plus child collections of hours, computers, notifications and charm
 * settings. StoreProvisioningEditDto and StoreBackupDto each hold a subset of these properties
 * with identical names and types, so values can be copied by name. Errored and ErrorMessage report
 * failures, but the class does not implement IDtoWithError, so WithError cannot be called on it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Galtefen.CharmSysCloud.Dto.WebApp.Account
{
    public class StoreEditDto
    {
        public int? Id { get; set; }
        public string Code { get; set; }

        public string Descrip { get; set; }
        /// <summary>
        /// Gives a display-length description: 23 characters or fewer are returned unchanged, and
        /// longer text keeps its first 23 characters followed by three dots.
        /// </summary>
        public string FormattedDescrip
        {
            get
            {
                // Checked first because reading Length on a null Descrip would throw; null yields
                // an empty string.
                if (Descrip == null)
                {
                    return "";
                }

                // Example: a 30-character Descrip fails the length test and yields 23 characters
                // plus "...", 26 in all.
                return Descrip.Length <= 23 ? Descrip : Descrip.Substring(0, 23) + "...";
            }
        }
        public string ApiKey { get; set; }
        public string CharmUrl { get; set; }
        public string CouchUrl { get; set; }
        public string PublicCouchUrl { get; set; }
        public int LanguageId { get; set; }
        public int PriceLevelId { get; set; }
        public int? ActivePriceLevelId { get; set; }
        public int CurrencyId { get; set; }
        public decimal Latitude { get; set; }
        public decimal Longitude { get; set; }
        public int CurrentCharmReleaseId { get; set; }
        public int CharmReleaseRing { get; set; }
        public string CurrentServerVersion { get; set; }
        public string CountryCode { get; set; }
        public int? CountryCodeId { get; set; }
        public bool InActive { get; set; }
        public bool IsLive { get; set; }
        public bool IsAXEnabled { get; set; }
        public string AXIntegrationId { get; set; }
        public string AXCustomerNumber { get; set; }
        public bool AXSendPayments { get; set; }
        public bool AXSendSales { get; set; }
        public bool AXSendStockAdjustments { get; set; }
        public bool AXSendReceiveOrders { get; set; }
        public bool IsMultiBrand { get; set; }
        public int CharmVersionId { get; set; }
        public bool FeatureInventorySync { get; set; }
        public bool FeatureWebSync { get; set; }
        public bool FeatureCustomerOrders { get; set; }
        public bool FeatureSalesSync { get; set; }
        public DateTime? LastConnected { get; set; }
        /// <summary>
        /// Set directly; WithError only accepts types implementing IDtoWithError.
        /// </summary>
        public bool Errored { get; set; }
        public string ErrorMessage { get; set; }
        public string TimeZone { get; set; }

        public IEnumerable<StoreHoursEntryEditDto> StoreHourEntries { get; set; }
        public IEnumerable<StoreComputerDto> StoreComputers { get; set; }
        /// <summary>
        /// Not set by the constructor, so it is null until assigned; check it before enumerating.
        /// </summary>
        public IEnumerable<StoreNotificationDto> Notifications { get; set; }
        public IEnumerable<StoreCharmSettingDto> StoreCharmSettings { get; set; }
        public bool OrderingInApp { get; set; }
        public bool VisibleInApp { get; set; }
        public string MobileAppId { get; set; }
        public int PickupInStoreWaitTime { get; set; }
        public int IxmezoAppThemeId { get; set; }
        public decimal TaxRate { get; set; }
        public bool TakeCreditCardInApp { get; set; }
        public int OwnershipGroupId { get; set; }
        public int WholesalerId { get; set; }
        public int StoreProductVendorId { get; set; }
        public string IxmezoStoreNumber { get; set; }
        public bool SendDataToIxmezoUsa { get; set; }
        public int CharmReleaseChannelId { get; set; }
        public string StoreEmailAddress { get; set; }
        public string StoreOrderSubmittedEmailFooterHTML { get; set; }
        public string StorePromoSubmittedEmailFooterHTML { get; set; }
        public string StoreLogoImageUrl { get; set; }
        public bool ShowInRealtime { get; set; }
        public string RealtimeCode { get; set; }
        public string RealtimeName { get; set; }
        public string StoreIpAddress { get; set; }
        public string CharmUrlFormat { get; set; }
        public string CouchUrlFormat { get; set; }
        public bool HasCrashplan { get; set; }
        public string CrashplanComputerGuid { get; set; }
        /// <summary>
        /// These password strings carry no length attribute, unlike the BackupMain fields below.
        /// </summary>
        public string SeafilePassword { get; set; }
        public string CrashplanPassword { get; set; }
        public string ServerEmailAddress { get; set; }
        public string ServerSaltId { get; set; }
        public bool ShopperTrakSalesEnabled { get; set; }
        public string ShopperTrakSalesIdentification { get; set; }
        public string QbCustomerNumber { get; set; }
        public string QBRecurringCustomerNumber { get; set; }
        public string QbMaintenancePlan { get; set; }
        public string QbFacturaPlan { get; set; }
        public DateTime? LastMonthInvoiceMaint { get; set; }
        public DateTime? LastMonthInvoiceFactura { get; set; }
        /// <summary>
        /// Each BackupMain string fails data annotation validation above 500 characters; the
        /// attribute does not shorten the value.
        /// </summary>
        [MaxLength(500)]
        public string BackupMainUrl { get; set; }
        [MaxLength(500)]
        public string BackupMainId { get; set; }
        [MaxLength(500)]
        public string BackupMainSecret { get; set; }
        [MaxLength(500)]
        public string BackupMainPassword { get; set; }

        /// <summary>
        /// Starts three child collections as empty lists so they can be enumerated without null
        /// checks; Notifications is left null.
        /// </summary>
        public StoreEditDto()
        {
            StoreHourEntries = new List<StoreHoursEntryEditDto>();
            StoreComputers = new List<StoreComputerDto>();
            StoreCharmSettings = new List<StoreCharmSettingDto>();
        }
    }
}
