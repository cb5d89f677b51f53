using Galtefen.JSMS.Application.Framework.Views;

namespace Galtefen.JSMS.Application.TabControls.Reports
{
    /// <summary>
    /// Base of the panels the Reports tab shows: the tab hands in the session ("was"), then calls
    /// initialize(), and the panel loads its report in refresh().
    /// </summary>
    public class ReportPanel : UserControlView
    {
        public virtual void initialize()
        {
            refresh();
        }

        public virtual void refresh()
        {
        }
    }
}
