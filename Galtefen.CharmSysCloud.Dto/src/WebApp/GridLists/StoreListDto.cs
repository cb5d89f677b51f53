/*
 * Grid row for a store: release channel and ring, live and inactive flags, product pull times and
 * error count, price level, currency and country codes, and ownership and version ids.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.GridLists
{
    public class StoreListDto
    {
        public int? Id { get; set; }

        public string Descrip { get; set; }

        public string Code { get; set; }

        public DateTime? LastConnected { get; set; }

        public string CharmReleaseChannelName { get; set; }

        public int CharmReleaseRing { get; set; }

        /// <summary>
        /// IsLive and InActive are independent flags, so both can be true, or both false, at once.
        /// </summary>
        public bool IsLive { get; set; }

        public bool InActive { get; set; }

        public DateTime? LastProductPullDateTime { get; set; }

        public DateTime? NextProductPullDateTime { get; set; }

        public int ProductPullErrors { get; set; }

        public string PriceLevelCode { get; set; }

        public string CurrencyCode { get; set; }

        public string CountryCode { get; set; }

        public int? OwnershipGroupId { get; set; }

        public int? CharmVersionId { get; set; }

        public string SystemType { get; set; }

        public string AxId { get; set; }

    }
}
