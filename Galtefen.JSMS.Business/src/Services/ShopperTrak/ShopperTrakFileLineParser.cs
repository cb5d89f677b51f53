/*
 * Parses one comma-separated counter line into its public properties, choosing one of three
 * layouts by column count and field content. The 6-column layout carries a date only. An 8-column
 * line whose fourth field is a yyyyMMdd date has its date and time in fields 3 and 4. Any other
 * line is read with date and time in fields 2 and 3. HasTime tells the caller whether the line
 * carried a time part.
 */
using System;
using NLog;

namespace Galtefen.JSMS.Business.Services.ShopperTrak
{
	public class ShopperTrakFileLineParser 
	{
        private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();

        public string ShopperTrak { get; set; }
		public string CustomerId { get; set; }
		public DateTime ReportDate { get; set; }
		public int Enters { get; set; }
		public int Exits { get; set; }
		public string DataIndicator { get; set; }
        public bool HasTime { get; set; }

		/// <summary>
		/// Returns false instead of throwing on any parse error and logs the field it was reading.
		/// A line with fewer than two fields fails at the indexing before any field name is
		/// recorded. Properties are overwritten in place, so when a line fails partway they mix
		/// values from that line and the previous one.
		/// </summary>
		public bool ParseFromLine(string line)
		{
			var fieldTrying = "";
            Logger.Trace("Parsing Line " + line + " ");

            try
			{
                var lineSplit = line.Split(',');

				this.ShopperTrak= lineSplit[0];
				this.CustomerId = lineSplit[1];

                // Six fields mean the date-only layout, so ReportDate is midnight of that date.
                if (lineSplit.Length == 6)
                {
                    // SHOPPERTRAK,<storeId>,20230613,5246,1282,A
                    Logger.Trace("   Detected 6 columns");

                    this.HasTime = false;

                    fieldTrying = "ReportDate";
                    this.ReportDate = DateTime.ParseExact(lineSplit[2], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                    fieldTrying = "Enters";
                    this.Enters = int.Parse(lineSplit[3]);
                    fieldTrying = "Exits";
                    this.Exits = int.Parse(lineSplit[4]);
                    fieldTrying = "DataIndicator";
                    this.DataIndicator = lineSplit[5];
                }
                else if (lineSplit.Length == 8 && DateTime.TryParseExact(lineSplit[3], "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _))
				{
					// SHOPPERTRAK,<storeId>,0,20230612,150000,73,178,A
                    Logger.Trace("   Detected 8 columns with CR format");

                    // Reached only when field 3 parses as yyyyMMdd; an 8-column line that fails
                    // this check falls through to the generic layout.
                    this.HasTime = true;
                    
                    // times whose hour has no leading zero are one digit too short to parse, so a leading 0 is added
                    if (lineSplit[4].Length == 5) 
                    {
                        lineSplit[4] = "0" + lineSplit[4];
                        Logger.Trace("   Added extra 0 to time");
                    }

                    fieldTrying = "ReportDate";
                    this.ReportDate = DateTime.ParseExact(lineSplit[3] + " " + lineSplit[4], "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture);
					fieldTrying = "Enters";
					this.Enters = int.Parse(lineSplit[5]);
					fieldTrying = "Exits";
					this.Exits = int.Parse(lineSplit[6]);
					fieldTrying = "DataIndicator";
					this.DataIndicator = lineSplit[7];
				}				
				else
				{
                    Logger.Trace("   Using generic format");
                    // SHOPPERTRAK,<storeId>,20230613,5243,5255,0,A
                    this.HasTime = true;

					lineSplit[3] = lineSplit[3].Replace(":", ""); // sometimes the time is in format [hour]:[minute]

                    // times whose hour has no leading zero are one digit too short to parse, so a leading 0 is added
                    if (lineSplit[3].Length == 5)
                    {
                        lineSplit[3] = "0" + lineSplit[3];
                        Logger.Trace("    Added extra 0 to time");
					}

                    // A time written as 9:05:59 becomes 90559, then 090559, and is parsed as
                    // 09:05:59 on the line's date.
                    fieldTrying = "ReportDate";
                    this.ReportDate = DateTime.ParseExact(lineSplit[2] + " " + lineSplit[3], "yyyyMMdd HHmmss", System.Globalization.CultureInfo.InvariantCulture);
					fieldTrying = "Enters";
					this.Enters = int.Parse(lineSplit[4]);
					fieldTrying = "Exits";
					this.Exits = int.Parse(lineSplit[5]);
					fieldTrying = "DataIndicator";
					this.DataIndicator = lineSplit[6];
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex, "Error when parsing shoppertrak file.  parsingField = " + fieldTrying);
				return false;
			}


			return true;
		}
	}
}
