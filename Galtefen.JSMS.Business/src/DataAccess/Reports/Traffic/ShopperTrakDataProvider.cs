/*
 * Reads daily store traffic entries for a date range and copies them into read-only models. The
 * provider takes its data layer from the app session through the ReportDataProvider base. Each
 * GetDataDump call opens its own unit of work, projects every matching entry into a
 * TrafficEntryModel and builds the array before the unit of work is disposed.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Model.TrafficCounter;


namespace Galtefen.JSMS.Business.DataAccess.Reports.Traffic
{
    public class ShopperTrakDataProvider : ReportDataProvider
    {
        public ShopperTrakDataProvider(IAppSession sess)
        {
            base.dataLayer = sess.dataLayer;
        }

        public TrafficEntryModel[] GetDataDump(DateTime startDate, DateTime endDate)
        {
            using(UnitOfWork uow = new UnitOfWork(this.dataLayer)) {
                // Both bounds are inclusive and compare full DateTime values, not dates alone.
                // ToArray and the inner ToList run inside the using block because the query and
                // the detail collection read through the unit of work, which is closed once the
                // method returns.
                return uow.Query<StoreDailyTrafficEntry>()
                    .Where(e => e.ReportDate >= startDate && e.ReportDate <= endDate)
                    .Select(e => new TrafficEntryModel(e.id, e.ReportDate, e.TotalEnters, e.TotalExits, e.DataSource, e.LastImportFromDevice, e.LastImportFromService, e.comments, e.lastTimeDataChanged, e.lastReplicatedTime, e.TrafficDetails.ToList()))
                    .ToArray();
            }

        }
    }

    /// <summary>
    /// Snapshot of one traffic entry whose get-only properties are set once in the constructor.
    /// TrafficDetails is a new list that holds the entry's detail objects themselves.
    /// </summary>
    public class TrafficEntryModel
    {
        public int id { get; }
        public DateTime ReportDate { get; }
        public int TotalEnters { get; }
        public int TotalExits { get; }
        public TrafficDataSource DataSource { get; }
        public DateTime? LastImportFromDevice { get; }
        public DateTime? LastImportFromService { get; }
        public string comments { get; }
        public DateTime? lastTimeDataChanged { get; }
        public DateTime? lastReplicatedTime { get; }
        public List<StoreDailyTrafficDetailEntry> TrafficDetails { get; }

        public TrafficEntryModel(int id, DateTime reportDate, int totalEnters, int totalExits, TrafficDataSource dataSource, DateTime? lastImportFromDevice, DateTime? lastImportFromService, string comments, DateTime? lastTimeDataChanged, DateTime? lastReplicatedTime, List<StoreDailyTrafficDetailEntry> trafficDetails)
        {
            this.id = id;
            this.ReportDate = reportDate;
            this.TotalEnters = totalEnters;
            this.TotalExits = totalExits;
            this.DataSource = dataSource;
            this.LastImportFromDevice = lastImportFromDevice;
            this.LastImportFromService = lastImportFromService;
            this.comments = comments;
            this.lastTimeDataChanged = lastTimeDataChanged;
            this.lastReplicatedTime = lastReplicatedTime;
            this.TrafficDetails = trafficDetails;
        }
    }

}
