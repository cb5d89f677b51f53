/*
 * Keeps persisted schedule and SFTP settings for one interface job: a time of day to run, a run
 * interval in days, user, password, site, folder and an enabled flag. TimeOfDayToRun stores the
 * time as a full DateTime. The unpersisted TimeOfDayToRunTimeSpan is a TimeSpan view of that same
 * field, so writing either one changes both.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.Clutch
{
    public class ClutchInterfaceSettings : BaseDO, IClutchInterfaceSettings
    {
        public ClutchInterfaceSettings(Session sess) : base(sess)
        {
        }

        /// <summary>
        /// The getter returns only the time of day. The setter fixes the date at 1 Jan 2000 and
        /// copies hours, minutes and seconds, so a TimeSpan of 0.23:59:59.900 becomes 2000-01-01
        /// 23:59:59. Days and milliseconds are dropped, and Hours stays within 0 to 23, so the
        /// DateTime is always valid.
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
        /// The interval is stored with no range check, so zero or negative values persist as given.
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
