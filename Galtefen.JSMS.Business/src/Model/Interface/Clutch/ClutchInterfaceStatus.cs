/*
 * Stores the persisted status of an interface: when it last ran and the report date range of that
 * run. Every setter uses SetPropertyValue, and each date is non-nullable, so an unwritten status
 * reads DateTime.MinValue.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.Clutch
{
    public class ClutchInterfaceStatus : BaseDO, IClutchInterfaceStatus
    {
        public ClutchInterfaceStatus(Session sess) : base(sess)
        {
        }
        
        DateTime _lastRunTime;
        public DateTime LastRunTime
        {
            get => _lastRunTime;
            set => SetPropertyValue(nameof(LastRunTime), ref _lastRunTime, value);
        }
        
        DateTime _fromReportDate;
        public DateTime FromReportDate
        {
            get => _fromReportDate;
            set => SetPropertyValue(nameof(FromReportDate), ref _fromReportDate, value);
        }

        DateTime _toReportDate;
        public DateTime ToReportDate
        {
            get => _toReportDate;
            set => SetPropertyValue(nameof(ToReportDate), ref _toReportDate, value);
        }
    }
}
