/*
 * Stores one persisted log row per run: the run time, the report date range, the names of the
 * customer and transaction files sent, and how many records each file carried. Every setter goes
 * through SetPropertyValue so the XPO session records changes. Date fields are non-nullable, so an
 * unset one reads DateTime.MinValue.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.Clutch
{
    public class ClutchInterfaceLog : BaseDO
    {
        public ClutchInterfaceLog(Session sess) : base(sess)
        {
        }
        
        DateTime _runTime;
        public DateTime RunTime
        {
            get => _runTime;
            set => SetPropertyValue(nameof(RunTime), ref _runTime, value);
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

        string _customerFileName;
        public string CustomerFileName
        {
            get => _customerFileName;
            set => SetPropertyValue(nameof(CustomerFileName), ref _customerFileName, value);
        }

        string _transactionFileName;
        public string TransactionFileName
        {
            get => _transactionFileName;
            set => SetPropertyValue(nameof(TransactionFileName), ref _transactionFileName, value);
        }

        /// <summary>
        /// Both totals are plain ints set by the caller. Nothing here counts the files' contents,
        /// so they hold whatever was assigned, or 0 by default.
        /// </summary>
        int _totalCustomerRecordsSent;
        public int TotalCustomerRecordsSent
        {
            get => _totalCustomerRecordsSent;
            set => SetPropertyValue(nameof(TotalCustomerRecordsSent), ref _totalCustomerRecordsSent, value);
        }

        int _totalTransactionRecordsSent;
        public int TotalTransactionRecordsSent
        {
            get => _totalTransactionRecordsSent;
            set => SetPropertyValue(nameof(TotalTransactionRecordsSent), ref _totalTransactionRecordsSent, value);
        }
    }
}
