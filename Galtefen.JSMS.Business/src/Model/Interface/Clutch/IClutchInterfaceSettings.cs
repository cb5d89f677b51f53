/*
 * Declares the settings of the Clutch interface run: a time of day held both as a TimeSpan and as
 * a DateTime, a run interval in days, the SFTP connection values and folder, and an on/off switch.
 */
using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.Clutch
{
    /// <summary>
    /// The settings of the Clutch interface.
    /// </summary>
    public interface IClutchInterfaceSettings
    {
        TimeSpan TimeOfDayToRunTimeSpan { get; set; }
        DateTime TimeOfDayToRun { get; set; }
        int RunFrequencyDays { get; set; }
        string SftpUser { get; set; }
        string SftpPassword { get; set; }
        string SftpSite { get; set; }
        string SftpFolder { get; set; }
        bool Enabled { get; set; }
    }
}
