/*
 * Records one price change for the product named by ProductGid. It pairs the old and new cost,
 * price and SRP values with the date of the change and who made it. Id comes from DataObjectDto.
 */
using System;
using Galtefen.CharmSysCloud.Dto.WebApp.Account;

namespace Galtefen.CharmSysCloud.Dto.WebApp.PriceLevel
{
    public class PriceListHistoryDto : DataObjectDto
    {
        public Guid ProductGid { get; set; }

        public DateTime ChangeDate { get; set; }

        /// <summary>
        /// ChangedBy and ChangedById are set independently, and nothing here keeps them in step.
        /// </summary>
        public virtual UserEditDto ChangedBy { get; set; }
        
        public Nullable<int> ChangedById { get; set; }

        public Nullable<decimal> OldCost { get; set; }
        
        public Nullable<decimal> OldPrice { get; set; }

        public Nullable<decimal> OldSRP { get; set; }

        public Nullable<decimal> OldTaxable { get; set; }

        public Nullable<decimal> OldTaxable2 { get; set; }

        public Nullable<decimal> NewCost { get; set; }

        public Nullable<decimal> NewPrice { get; set; }

        public Nullable<decimal> NewSRP { get; set; }

        public bool NewTaxable { get; set; }

        public bool NewTaxable2 { get; set; }
    }
}
