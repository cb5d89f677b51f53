/*
 * Loads hourly store traffic counts from a remote HTTP API and stores them in today's traffic
 * entry. The DateTime overload converts the request time to UTC and builds a 24-hour window as
 * yyyyMMddHHmm strings. The string overload then reads the URL and credentials from system
 * settings, sends a GET with Basic authorization, and passes a successful non-empty body to
 * ProcessXml. ProcessXml picks the matching site and merges its traffic elements into one
 * ApiTrafficTotals per hour through AddTrafic. RegisterXml then writes those totals into each hour
 * of the entry that still needs an import.
 */
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.TrafficCounter;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;

namespace Galtefen.JSMS.Business.Services.ShopperTrak
{
	/// <summary>
	/// One hour of traffic; AddTrafic sets Date to the start of the hour with minutes and seconds
	/// cleared.
	/// </summary>
	public class ApiTrafficTotals
	{
		public DateTime Date { get; set; }
		public int TotalExits { get; set; }
		public int TotalEnters { get; set; }
	}

	public class ShopperTrakAPIInterfaceService
	{
		private static readonly NLog.Logger Logger = LogManager.GetCurrentClassLogger();
		private readonly IAppSession _appSession;
		private readonly ISettingsCoordinator _settingsCoordinator;
		/// <summary>
		/// Url and RangeHour are set by the two request methods, so callers can read the last URL
		/// requested and the local time of the last request.
		/// </summary>
		public string Url { get; set; }
		public string RangeHour { get; set; }
		private readonly IShopperTrakInterfaceRepository _repository;


		public ShopperTrakAPIInterfaceService(IAppSession appSession, 
            ISettingsCoordinator settingsCoordinator, 
            IShopperTrakInterfaceRepository repository)
		{
			this._appSession = appSession;
			this._settingsCoordinator = settingsCoordinator;
			this._repository = repository;
        }

		/// <summary>
		/// Any setting value other than 1, which is also the default, selects the API.
		/// </summary>
		public eTypeTrack TypeTrack()
		{
			if (this._settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemShopperTrakTypeInterface, 1) != 1)
			{
				return eTypeTrack.API;
			}
			return eTypeTrack.DEVICE;
		}

        public bool IsEnabled() 
        {
			return this._settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemShopperTrakIntefaceEnabled, false);
        }

		/// <summary>
		/// Builds the Basic credential as the base64 of "user:pass" in ASCII, reading both values
		/// from settings on each call.
		/// </summary>
		protected string ToAuthorization()
		{
			string private_user = this._settingsCoordinator.system[SettingKeys.skSystemShopperTrakAPIUser];
			string private_pass = this._settingsCoordinator.system[SettingKeys.skSystemShopperTrakAPIPass];

			return Convert.ToBase64String(Encoding.ASCII.GetBytes(private_user + ":" + private_pass));
		}

		/// <summary>
		/// Floors the minute to its quarter hour, so 37 becomes 30. The four ranges do not overlap,
		/// so at most one branch changes the value.
		/// </summary>
		protected int GetMinutes(DateTime time)
		{
			int minutes = time.Minute;

			//0 - 14 = 0
			//15 - 29 = 15
			//30 - 44 = 30
			//45 - 59 = 45
			
			if (minutes < 15)
			{
				minutes = 0;
			}
			if (minutes >= 15 && minutes < 30)
			{
				minutes = 15;
			}
			if (minutes >= 30 && minutes < 45)
			{
				minutes = 30;
			}
			if (minutes >= 45 && minutes < 60)
			{
				minutes = 45;
			}

			return minutes;
		}

		/// <summary>
		/// Both bounds come from the same UTC time: the start is 24 hours earlier, and both use the
		/// quarter-hour minute of the request time. A request at 09:37 UTC gives a start at 0930 on
		/// the previous day and an end at 0930 on the request day, each as yyyyMMddHHmm. Each part
		/// is padded by prepending "0" when its text is one character long.
		/// </summary>
		public void ShopperTrakByStoreId(DateTime RequestDate)
		{
            // UTC FORMAT
            RequestDate = ToUTC(RequestDate);

			var requestDatePrev = RequestDate.AddHours(-24);
           	var minutes = this.GetMinutes(RequestDate);

			var storeId = this._settingsCoordinator.system[SettingKeys.skSystemShopperTrakStoreId];
			var initialDate = requestDatePrev.Year.ToString();

			initialDate += requestDatePrev.Month.ToString().Length < 2 ? "0" + requestDatePrev.Month.ToString() : requestDatePrev.Month.ToString();
			initialDate += requestDatePrev.Day.ToString().Length < 2 ? "0" + requestDatePrev.Day.ToString() : requestDatePrev.Day.ToString();
			initialDate += requestDatePrev.Hour.ToString().Length < 2 ? "0" + requestDatePrev.Hour.ToString() : requestDatePrev.Hour.ToString();
			initialDate += minutes.ToString().Length < 2 ? "0" + minutes.ToString() : minutes.ToString();

			var endDate = RequestDate.Year.ToString();

			endDate += RequestDate.Month.ToString().Length < 2 ? "0" + RequestDate.Month.ToString() : RequestDate.Month.ToString();
			endDate += RequestDate.Day.ToString().Length < 2 ? "0" + RequestDate.Day.ToString() : RequestDate.Day.ToString();
			endDate += RequestDate.Hour.ToString().Length < 2 ? "0" + RequestDate.Hour.ToString() : RequestDate.Hour.ToString();
			endDate += minutes.ToString().Length < 2 ? "0" + minutes.ToString() : minutes.ToString();

			// Records the local clock time, not the UTC window, in the current culture's general
			// short date-time pattern.
			RangeHour = DateTime.Now.ToString("g");

			this.ShopperTrakByStoreId(storeId, initialDate, endDate);
        }

        protected DateTime ToUTC(DateTime date)
        {            
			var timeZone = TimeZoneInfo.Local;
			return TimeZoneInfo.ConvertTimeToUtc(date, timeZone);
        }

        /// <summary>
        /// Runs synchronously, because .Result blocks on the GET and on reading the body. A
        /// non-success status or an empty body ends the call without storing anything. Any
        /// exception, including one from parsing or storing, is logged and rethrown.
        /// </summary>
        public void ShopperTrakByStoreId(string storeId, string InitialDate, string EndDate)
		{
			var urlConfigured = "";

			try
			{
                string private_url = this._settingsCoordinator.system[SettingKeys.skSystemShopperTrakAPIUrl].ToString();

				// A trailing slash makes the relative path below append to the base address
				// instead of replacing its last segment.
				if (private_url[private_url.Length - 1] != '/')
				{
					private_url += '/';
				}

				using (HttpClient client = new HttpClient())
				{
					urlConfigured = private_url;

					client.BaseAddress = new Uri(private_url);
					client.DefaultRequestHeaders.Accept.Clear();

					client.DefaultRequestHeaders.Add("Authorization", "Basic " + ToAuthorization());

					HttpResponseMessage response = null;
					string responseBody = "";

					urlConfigured += string.Format("{0}?start_time={1}&end_time={2}", storeId, InitialDate, EndDate);
					this.Url = urlConfigured;

					response = client.GetAsync(string.Format("{0}?start_time={1}&end_time={2}", storeId, InitialDate, EndDate)).Result;

					using (response)
					{
						if (response.IsSuccessStatusCode)
						{
							responseBody = response.Content.ReadAsStringAsync().Result;

							if (!string.IsNullOrEmpty(responseBody))
							{
								this.RegisterXml(this.ProcessXml(responseBody, storeId), EndDate);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				Logger.Warn(ex, "API Exception when loading doc");
				throw ex;
			}
		}

		/// <summary>
		/// Writes into the traffic entry for today's local date, not the date that was requested.
		/// Each of the 24 local hours is converted to UTC and matched against the totals. Hours the
		/// entry reports as not needing an import are skipped and logged at trace level. Changes
		/// are committed after each hour that finds data, all inside one unit of work. Null or
		/// empty data returns before the unit of work is opened.
		/// </summary>
		protected virtual void RegisterXml(List<ApiTrafficTotals> data, string InitialDate)
		{
			if(data == null || data.Count <= 0)
			{
				return;
			}

			var rangeDate = DateTime.Now;
			var date = rangeDate.Date;

			using (var unitOfWork = _appSession.BeginUnitOfWork())
			{
				var detailEntry = _repository.GetOrCreateTrafficEntryForDate (unitOfWork, date.Date);

                for (int i = 0; i < 24; i++)
                {
					if (detailEntry.NeedsLocalImportForApi(i)) {
						var totals = new TrafficTotals();
						var datefind = date.Date;
						// Converts local hour i of today to UTC; at a UTC-5 offset, local hour 0
						// becomes 05:00 UTC.
						datefind = datefind.AddHours(i).ToUniversalTime();

						// Data is keyed by UTC hours, so the local hour is converted to UTC
						// before matching.
						var find = data.Where(x => x.Date.Year == datefind.Year && x.Date.Month == datefind.Month && x.Date.Day == datefind.Day && x.Date.Hour == datefind.Hour);

						// Only the first match is used, and AddTrafic keeps one row per hour, so
						// there is at most one.
						if (find != null && find.Count() > 0)
						{
							totals.TotalEnters += find.First().TotalEnters;
							totals.TotalExits += find.First().TotalExits;
							detailEntry.UpdateDataFromDevice(i, totals.TotalEnters, totals.TotalExits, rangeDate);
							// Marks the entry and each of its detail rows as coming from the API;
							// ToList copies the collection before each row is set.
							detailEntry.DataSource = TrafficDataSource.Api;

							if (detailEntry.TrafficDetails != null && detailEntry.TrafficDetails.Count > 0)
							{
								(detailEntry.TrafficDetails.ToList()).ForEach(x => x.DataSource = TrafficDataSource.Api);
							}

							unitOfWork.CommitChanges();
						}
                    }
                    else {
						Logger.Trace ("Skipping Hour: {0}", i);
                    }
                }
			}                
		}

		/// <summary>
		/// Expects at least 12 digits in yyyyMMddHHmm form. Shorter or non-numeric text throws, and
		/// ProcessXml logs and rethrows the exception.
		/// </summary>
		protected virtual DateTime ToDate(string date)
		{
			return new DateTime(Convert.ToInt32(date.Substring(0, 4)),				// Year 
								Convert.ToInt32(date.Substring(4, 2)),				// Month
								Convert.ToInt32(date.Substring(6, 2)),				// Day
								Convert.ToInt32(date.Substring(8, 2)),				// Hour
								Convert.ToInt32(date.Substring(10, 2)),				// Minutes
								0);													// Seconds
		}

		/// <summary>
		/// Merges one traffic element into the hourly list. If a row for that hour exists, the
		/// element's counts are added to it; otherwise a new row starts at the hour. Elements at
		/// 09:00, 09:15 and 09:30 therefore sum into a single 09:00 row.
		/// </summary>
		protected virtual void AddTrafic(List<ApiTrafficTotals> data, DateTime date, string exit, string enter)
		{
			if(data == null)
			{
				return;
			}

			var find = data.Where(x => x.Date.Year == date.Year && x.Date.Month == date.Month && x.Date.Day == date.Day && x.Date.Hour == date.Hour);

			if (find != null && find.Count() > 0)
			{
				find.First().TotalExits += this.ParseMovement(exit);
				find.First().TotalEnters += this.ParseMovement(enter);				
			}
			else
			{
				var dateTime = new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0);
				data.Add(new ApiTrafficTotals
				{
					Date = dateTime,
					TotalExits = this.ParseMovement(exit),
					TotalEnters = this.ParseMovement(enter),
				});
			}
		}

		/// <summary>
		/// Null or empty text counts as zero; any other non-integer text throws.
		/// </summary>
		protected virtual int ParseMovement(string data)
		{
			if(string.IsNullOrEmpty(data))
			{
				return 0;
			}
			return int.Parse(data);
		}

		/// <summary>
		/// Reads only the first site element whose storeID attribute equals storeId. If there is
		/// none, a warning is logged and the empty list is returned. A traffic element that lacks
		/// startTime, exits or enters throws when its Value is read.
		/// </summary>
		protected virtual List<ApiTrafficTotals> ProcessXml(string xml, string storeId)
		{
			var result = new List<ApiTrafficTotals>();

			try
			{
				var doc = XDocument.Parse(xml);

				var sites = doc.Root.Elements("site").Where(el => (string)el.Attribute("storeID") == storeId);

				XElement actSite = sites != null && sites.Count() > 0 ? sites.First() : null;

				if (actSite != null)
				{
					foreach (var item in actSite.Elements("traffic"))
					{
						var date = this.ToDate(item.Attribute("startTime").Value.ToString());
						this.AddTrafic(result, date, item.Attribute("exits").Value, item.Attribute("enters").Value);
					}
				}
				else
				{
					Logger.Warn(xml, "No data found");
				}
			}
			catch (Exception ex)
			{
				Logger.Warn(ex, "API Exception when loading doc");
				throw ex;
			}

			return result;
		}
	}
}
