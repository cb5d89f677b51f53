namespace Galtefen.JSMS.Application.TabControls.Reports
{
    public class SyretecCustomReportPanel : DateRangeFilteredXtraReportPanel
    {
    }
}
