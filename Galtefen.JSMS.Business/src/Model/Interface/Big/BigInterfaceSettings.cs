/*
 * Keeps persisted schedule and SFTP connection settings for one interface job: a time of day to
 * run, a run interval in days, user, password, site, folder and an enabled flag. The time of day
 * is stored as a full DateTime in TimeOfDayToRun. The unpersisted TimeOfDayToRunTimeSpan reads and
 * writes that same field as a TimeSpan, so both properties always agree.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.Big
{
    public class BigInterfaceSettings : BaseDO, IBigInterfaceSettings
    {
        public BigInterfaceSettings(Session sess) : base(sess)
        {
        }

        /// <summary>
        /// The getter drops the date part. The setter pins the date to 1 Jan 2000 and keeps only
        /// hours, minutes and seconds, so a TimeSpan of 1.02:30:15.500 is stored as 2000-01-01
        /// 02:30:15. Its day and millisecond parts are lost. Because Hours is always 0 to 23, the
        /// constructed DateTime is always valid.
        /// </summary>
        [NonPersistent]
        public TimeSpan TimeOfDayToRunTimeSpan
        {
            get => TimeOfDayToRun.TimeOfDay;
            set => TimeOfDayToRun = new DateTime(2000,1,1,value.Hours,value.Minutes,value.Seconds);
        }
        
        DateTime _timeOfDayToRun;
        public DateTime TimeOfDayToRun
        {
            get => _timeOfDayToRun;
            set => SetPropertyValue(nameof(TimeOfDayToRun), ref _timeOfDayToRun, value);
        }
        
        /// <summary>
        /// The interval is a plain int with no range check here, so zero or negative values are
        /// stored as given.
        /// </summary>
        int _runFrequencyDays;
        public int RunFrequencyDays
        {
            get => _runFrequencyDays;
            set => SetPropertyValue(nameof(RunFrequencyDays), ref _runFrequencyDays, value);
        }
        
        string _sftpUser;
        public string SftpUser
        {
            get => _sftpUser;
            set => SetPropertyValue(nameof(SftpUser), ref _sftpUser, value);
        }

        string _sftpPassword;
        public string SftpPassword
        {
            get => _sftpPassword;
            set => SetPropertyValue(nameof(SftpPassword), ref _sftpPassword, value);
        }

        string _sftpSite;
        public string SftpSite
        {
            get => _sftpSite;
            set => SetPropertyValue(nameof(SftpSite), ref _sftpSite, value);
        }

        string _sftpFolder;
        public string SftpFolder
        {
            get => _sftpFolder;
            set => SetPropertyValue(nameof(SftpFolder), ref _sftpFolder, value);
        }

        bool _enabled;
        public bool Enabled
        {
            get => _enabled;
            set => SetPropertyValue(nameof(Enabled), ref _enabled, value);
        }
    }
}
