using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model.ReportViews
{
    /// <summary>
    /// The key of a row of the RptIxmezoKPI view, which groups by day, KPI section and seller.
    /// </summary>
    public struct RptIxmezoKPIKey
    {
        [Persistent("fulfilledDate")]
        public DateTime fulfilledDate { get; set; }

        [Persistent("name")]
        public string name { get; set; }

        [Persistent("soldBy")]
        public int soldBy { get; set; }
    }
}
