/*
 * Keeps one store day's traffic as a set of per-hour detail records and rolls them up into day
 * totals. Each import method finds or creates the detail for an hour, updates it, then recomputes
 * the day totals, latest import times and data source from every detail. OnLoaded remembers the
 * loaded totals so that OnSaving stamps lastTimeDataChanged only when the totals moved or the
 * stamp was never set. NeedsLocalImportFor decides whether a device reading for an hour should be
 * taken again.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.TrafficCounter
{
    /// <summary>
    /// One per day per store
    /// </summary>
    public class StoreDailyTrafficEntry : BaseBO
    {
        public StoreDailyTrafficEntry(Session sess) : base(sess) { }

        private DateTime _reportDate;
        /// <summary>
        /// Totals as read from the database, compared in OnSaving to detect a change; both are zero
        /// for an entry that was never loaded.
        /// </summary>
        private int _loadedTotalEnters;
        private int _loadedTotalExits;

        public DateTime ReportDate
        {
            get { return _reportDate; }
            set { SetPropertyValue("ReportDate", ref _reportDate, value); }
        }

        private int _totalEnters;
        public int TotalEnters
        {
            get { return _totalEnters; }
            set { SetPropertyValue("TotalEnters", ref _totalEnters, value); }
        }
        private int _totalExits;
        public int TotalExits
        {
            get { return _totalExits; }
            set { SetPropertyValue("TotalExits", ref _totalExits, value); }
        }
        private TrafficDataSource _dataSource;
        public TrafficDataSource DataSource
        {
            get { return _dataSource; }
            set { SetPropertyValue("DataSource", ref _dataSource, value); }
        }
        private DateTime? _lastImportFromDevice;
        /// <summary>
        /// Date the counter was last imported from the device
        /// </summary>
        public DateTime? LastImportFromDevice
        {
            get { return _lastImportFromDevice; }
            set { SetPropertyValue("LastImportFromDevice", ref _lastImportFromDevice, value); }
        }

        private DateTime? _lastImportFromService;
        public DateTime? LastImportFromService
        {
            get { return _lastImportFromService; }
            set { SetPropertyValue("LastImportFromService", ref _lastImportFromService, value); }
        }
        private DateTime? _lastTimeDataChanged;
        /// <summary>
        /// The timestamp of the last detail record re-import from the device or the service.
        /// </summary>
        public DateTime? lastTimeDataChanged
        {
            get { return _lastTimeDataChanged; }
            set { SetPropertyValue("lastTimeDataChanged", ref _lastTimeDataChanged, value); }
        }
        private DateTime? _lastReplicatedTime;
        /// <summary>
        /// The timestamp when this store day entry was last replicated to corporate. Null if never replicated.
        /// </summary>
        public DateTime? lastReplicatedTime
        {
            get { return _lastReplicatedTime; }
            set { SetPropertyValue("lastReplicatedTime", ref _lastReplicatedTime, value); }
        }

        /// <summary>
        /// One per hour, with hour other than 0-23 indicating Excamera device bulk reads
        /// </summary>
        [Aggregated, Association("TrafficDetails")]
        public XPCollection<StoreDailyTrafficDetailEntry> TrafficDetails
        {
            get { return GetCollection<StoreDailyTrafficDetailEntry>("TrafficDetails"); }
        }

        protected override void OnLoaded()
        {
            base.OnLoaded();
            _loadedTotalEnters = _totalEnters;
            _loadedTotalExits = _totalExits;
        }

        protected override void OnSaving()
        {
            // For a new entry the stamp is null, so the first save always sets it, whatever the
            // totals are.
            if (_loadedTotalExits != _totalExits || _loadedTotalEnters != TotalEnters || !lastTimeDataChanged.HasValue)
                //Mark when counters change or when it has never been changed
                lastTimeDataChanged = DateTime.Now;
        }

        /// <summary>
        /// The hour is not range-checked; any int finds or creates a detail with that hour value.
        /// </summary>
        public void UpdateDataFromDevice(int hour, int enters, int exits, DateTime timeImported)
        {
            DetailForHour(hour).UpdateDataFromDevice(enters, exits, timeImported);
            UpdateTotals();
        }

        public void UpdateDataFromService(int hour, int enters, int exits, string imputation, DateTime timeImported)
        {
            DetailForHour(hour).UpdateDataFromService(enters, exits, imputation, timeImported);
            UpdateTotals();
        }

        public void UpdateDataFromFile(int hour, int traffic, DateTime timeImported)
        {
            DetailForHour(hour).UpdateDataFromFile(traffic, timeImported);
            UpdateTotals();
        }

        /// <summary>
        /// True only when that hour's totals come from service or file data. Asking about an hour
        /// with no detail creates and adds one as a side effect.
        /// </summary>
        public bool HasServiceDataForHour(int hour)
        {
            var detail = DetailForHour(hour);
            if (detail.DataSource == TrafficDataSource.Server)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// An hour keeps needing a device read until a read arrives more than five minutes after
        /// the hour ends. For example, hour 14 gives a cutoff of 15:05 on the report date: a read
        /// at 15:03 returns true, and a read at 15:06 returns false.
        /// </summary>
        public bool NeedsLocalImportFor(int hour)
        {
            var detail = DetailForHour(hour);
            if (detail.LastImportFromDevice == null)
            {
                return true;
            }
            var earliestTimestampNeeded = ReportDate.Date.AddHours(hour).AddHours(1).AddMinutes(5);
            if (detail.LastImportFromDevice <= earliestTimestampNeeded)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Always returns true. The lookup still adds a detail for the hour if none exists.
        /// </summary>
        public bool NeedsLocalImportForApi(int hour)
        {
            var detail = DetailForHour(hour);
            return true;
        }

        private void UpdateTotals()
        {
            // The sums cover every detail, including any whose hour lies outside 0–23.
            TotalEnters = TrafficDetails.Sum(td => td.TotalEnters);
            TotalExits = TrafficDetails.Sum(td => td.TotalExits);
            // Max over nullable dates ignores nulls and yields null only when no detail has a
            // time.
            LastImportFromDevice = TrafficDetails.Max(td => td.LastImportFromDevice);
            LastImportFromService = TrafficDetails.Max(td => td.LastImportFromService);
            // All is true on an empty collection, but this runs only after DetailForHour, so at
            // least one detail exists. For example, 23 device hours plus one service hour give
            // Mixed.
            if (TrafficDetails.All(det => det.DataSource == TrafficDataSource.Device))
                DataSource = TrafficDataSource.Device;
            else if (TrafficDetails.All(det => det.DataSource == TrafficDataSource.Server))
                DataSource = TrafficDataSource.Server;
            else
                DataSource = TrafficDataSource.Mixed;
        }

        private StoreDailyTrafficDetailEntry DetailForHour(int hour)
        {
            // A linear search of the loaded collection; the first match wins if two details share
            // an hour.
            var item = TrafficDetails.FirstOrDefault(td => td.Hour == hour);
            if (item == null)
            {
                // Adding the detail to TrafficDetails at once makes it count in the totals
                // computed next, before anything is saved.
                item = new StoreDailyTrafficDetailEntry(Session) { StoreDailyTrafficEntry = this, Hour = hour };
                TrafficDetails.Add(item);
            }
            return item;
        }
    }
}
