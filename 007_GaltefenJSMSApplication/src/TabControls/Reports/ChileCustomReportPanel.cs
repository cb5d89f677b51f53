namespace Galtefen.JSMS.Application.TabControls.Reports
{
    public class ChileCustomReportPanel : DateRangeFilteredXtraReportPanel
    {
    }
}
