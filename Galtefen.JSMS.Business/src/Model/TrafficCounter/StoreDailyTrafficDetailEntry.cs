/*
 * Holds the traffic counts for one hour of a store's day, keeping device counts and service counts
 * side by side and deriving the totals from them. Each Update method stores its source's figures
 * and import time, then UpdateTotals picks the source. Once any service or file import has set
 * LastImportFromService, the service figures win, and later device imports no longer change the
 * totals. The parent StoreDailyTrafficEntry calls these methods and sums the totals across hours.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;
using System.Linq;

namespace Galtefen.JSMS.Business.Model.TrafficCounter
{
    /// <summary>
    /// 24 entries per day per store, serving a 1-24 count.
    /// </summary>
    public class StoreDailyTrafficDetailEntry : BaseDO
    {
        public StoreDailyTrafficDetailEntry(Session sess) : base(sess) { }

        [Association("TrafficDetails"), Persistent("storeDayTrafficEntryId")]
        public StoreDailyTrafficEntry StoreDailyTrafficEntry { get; set; }

        /// <summary>
        /// This is the key the parent searches by; DetailForHour creates a new detail whenever no
        /// entry with the requested hour exists.
        /// </summary>
        private int _hour;
        public int Hour
        {
            get { return _hour; }
            set { SetPropertyValue("Hour", ref _hour, value); }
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
        /// <summary>
        /// Records which source the totals came from; only UpdateTotals sets it.
        /// </summary>
        private TrafficDataSource _dataSource;
        public TrafficDataSource DataSource
        {
            get { return _dataSource; }
            set { SetPropertyValue("DataSource", ref _dataSource, value); }
        }

        private int _deviceEnters;
        public int DeviceEnters
        {
            get { return _deviceEnters; }
            set { SetPropertyValue("DeviceEnters", ref _deviceEnters, value); }
        }
        private int _deviceExits;
        public int DeviceExits
        {
            get { return _deviceExits; }
            set { SetPropertyValue("DeviceExits", ref _deviceExits, value); }
        }
        private int _serviceEnters;
        public int ServiceEnters
        {
            get { return _serviceEnters; }
            set { SetPropertyValue("ServiceEnters", ref _serviceEnters, value); }
        }
        private int _serviceExits;
        public int ServiceExits
        {
            get { return _serviceExits; }
            set { SetPropertyValue("ServiceExits", ref _serviceExits, value); }
        }
        /// <summary>
        /// Holds the text passed in by the service import, or "F" when the figures came from a
        /// file.
        /// </summary>
        private string _serviceImputation;
        public string ServiceImputation
        {
            get { return _serviceImputation; }
            set { SetPropertyValue("ServiceImputation", ref _serviceImputation, value); }
        }
        private DateTime? _lastImportFromDevice;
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

        /// <summary>
        /// Device figures are always stored, but they reach the totals only while no service or
        /// file import has happened for this hour.
        /// </summary>
        public void UpdateDataFromDevice(int enters, int exits, DateTime timeImported)
        {
            DeviceEnters = enters;
            DeviceExits = exits;
            LastImportFromDevice = timeImported;
            UpdateTotals();
        }

        public void UpdateDataFromService(int enters, int exits, string imputation, DateTime timeImported)
        {
            ServiceEnters = enters;
            ServiceExits = exits;
            ServiceImputation = imputation;
            LastImportFromService = timeImported;
            UpdateTotals();
        }

        public void UpdateDataFromFile(int traffic, DateTime timeImported)
        {
            ServiceExits = traffic;//The file interface stores traffic data in the exits property. There are no entries.
            ServiceEnters = 0;
            // Files give one traffic count, so TotalEnters takes ServiceEnters, which this method
            // sets to zero.
            ServiceImputation = "F";//Setting imputation to F as a way to identify the source of traffic data brought from files. It indicates File.
            // A file import counts as a service import, so from now on UpdateTotals prefers these
            // file figures over device data.
            LastImportFromService = timeImported;
            UpdateTotals();
        }

        private void UpdateTotals()
        {
            // For example, a device import of 12 enters followed by a service import of 10 sets
            // the totals to 10 with source Server. A later device import of 15 leaves them at 10.
            if (LastImportFromService != null)
            {
                TotalEnters = ServiceEnters;
                TotalExits = ServiceExits;
                DataSource = TrafficDataSource.Server;
            }
            else
            {
                TotalEnters = DeviceEnters;
                TotalExits = DeviceExits;
                DataSource = TrafficDataSource.Device;
            }
        }
    }
}
