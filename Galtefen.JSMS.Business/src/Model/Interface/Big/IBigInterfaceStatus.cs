using Galtefen.JSMS.Business.Model.Base;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;

namespace Galtefen.JSMS.Business.Model.Interface.Big
{
    /// <summary>
    /// The state of the Big mall interface's last runs.
    /// </summary>
    public interface IBigInterfaceStatus
    {
        DateTime LastRunTime { get; set; }
        DateTime FromReportDate { get; set; }
        DateTime ToReportDate { get; set; }
    }
}
