/*
 * Holds the local price list status next to the cloud's current revision, so callers can compare
 * the two.
 */
using Galtefen.Charm.Objects.DTO.Pulling.PriceLists;
using Galtefen.JSMS.Business.Model.Pulling;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using Galtefen.CharmSysCloud.Client;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Pulling
{
    public class PriceListStatusSummary {

        public int? StoreRev { get; set; }
        public Guid? StoreGid { get; set; }
        public string StoreRevTime { get; set; }
        public DateTime? StoreLastUpdateTime { get; set; }

        public int? CloudRev { get; set; }
        public Guid? CloudGid { get; set; }
        public string CloudRevTime { get; set; }
    }
}
