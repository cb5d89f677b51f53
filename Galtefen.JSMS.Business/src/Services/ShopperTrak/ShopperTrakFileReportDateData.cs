/*
 * Holds one day's counts as a list of hourly details that DetailForHour creates on demand, so each
 * hour appears at most once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.ShopperTrak
{
	public class ShopperTrakFileReportDateData
	{
		public DateTime ReportDate { get; set; }

		public List<ShopperTrakFileReportDateDetailData> Details { get; set; } = new List<ShopperTrakFileReportDateDetailData>();

        /// <summary>
        /// Returns the existing detail for the hour, or adds and returns an empty one; the hour is
        /// not range-checked.
        /// </summary>
        public ShopperTrakFileReportDateDetailData DetailForHour(int hour)
        {
			var hd = this.Details.FirstOrDefault(rdd => rdd.Hour == hour);

			if (hd == null)
			{
				hd = new ShopperTrakFileReportDateDetailData()
				{
					Hour = hour
				};
				this.Details.Add(hd);
			}

			return hd;
        }
    }
}
