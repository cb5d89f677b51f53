/*
 * Reads a counter file line by line into totals per day and per hour. One line parser is reused
 * for every line, and the results are grouped by date through GetReportDateDataFor and by hour
 * through DetailForHour. ReportDates accumulates across calls to ReadFile.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.ShopperTrak
{
	public class ShopperTrakFileData		
	{
		public List<ShopperTrakFileReportDateData> ReportDates { get; set; } = new List<ShopperTrakFileReportDateData>();


		/// <summary>
		/// Returns false at the first line that fails to parse, leaving totals from earlier lines
		/// in place. storeIdFilter is a '|'-separated list of ids compared after trimming; a null
		/// or blank filter accepts every line.
		/// </summary>
		public bool ReadFile(System.IO.TextReader fileData, string storeIdFilter)
		{
			var line = "";
			var parser = new ShopperTrakFileLineParser();

			while ((line = fileData.ReadLine()) != null)
			{
				if (parser.ParseFromLine(line))
				{
                    if (parser.HasTime)
                    {
                        parser.ReportDate = parser.ReportDate.AddSeconds(-1);   // El forma de time [hour]:[minute]:59,    3:05:59 - 3:05:00 representa el rango que queremos
                    }
                    
                    // The day entry is created before the filter is checked, so a day whose lines
                    // are all filtered out still appears, with no hours.
                    var reportDateData = this.GetReportDateDataFor(parser.ReportDate);

					if (string.IsNullOrWhiteSpace(storeIdFilter) || (storeIdFilter.Split('|').Any(s => s.Trim() == parser.CustomerId?.Trim())))
					{
						var hourData = reportDateData.DetailForHour(parser.ReportDate.Hour);
						hourData.Enters += parser.Enters;
						hourData.Exits += parser.Exits;

						// The indicator is replaced only while it is unset or "A", so once a line
						// sets another value, later lines for that hour keep it.
						if (hourData.DataIndicator == null || hourData.DataIndicator == "A") {
							hourData.DataIndicator = parser.DataIndicator;
						}
					}
				}
				else
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Matches on the date part only and adds the day when it is missing, so each date appears
		/// once.
		/// </summary>
		public ShopperTrakFileReportDateData GetReportDateDataFor(DateTime reportdate)
		{
			var reportDateData = this.ReportDates.FirstOrDefault(rd => rd.ReportDate.Date == reportdate.Date);

			if (reportDateData == null)
			{
				reportDateData = new ShopperTrakFileReportDateData()
				{
					ReportDate = reportdate.Date                    
				};
				this.ReportDates.Add(reportDateData);
			}

			return reportDateData;
		}

	}
}
