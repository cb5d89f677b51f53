using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.Clutch
{
    /// <summary>
    /// The state of the Clutch interface's last runs.
    /// </summary>
    public interface IClutchInterfaceStatus
    {
        DateTime LastRunTime { get; set; }
        DateTime FromReportDate { get; set; }
        DateTime ToReportDate { get; set; }
    }
}
