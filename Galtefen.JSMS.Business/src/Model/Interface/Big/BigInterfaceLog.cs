/*
 * Stores one persisted log row per run: the time the run happened, the report date range it
 * covered, the file name produced and a vendor string. Each setter routes through SetPropertyValue
 * so the XPO session tracks the change. All dates are non-nullable, so an unset one reads as
 * DateTime.MinValue.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.Big
{
    public class BigInterfaceLog : BaseDO
    {
        public BigInterfaceLog(Session sess) : base(sess)
        {
        }
        
        DateTime _runTime;
        public DateTime RunTime
        {
            get => _runTime;
            set => SetPropertyValue(nameof(RunTime), ref _runTime, value);
        }
        
        /// <summary>
        /// Nothing in this class checks that FromReportDate is earlier than ToReportDate; the two
        /// are stored exactly as assigned.
        /// </summary>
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

        string _fileName;
        public string FileName
        {
            get => _fileName;
            set => SetPropertyValue(nameof(FileName), ref _fileName, value);
        }

        string _vendor;
        public string Vendor
        {
            get => _vendor;
            set => SetPropertyValue(nameof(Vendor), ref _vendor, value);
        }
    }
}
