using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;

namespace Galtefen.JSMS.Application.Helper
{
    /// <summary>
    /// The common look of the client's grids: the main lists are read-only, whole-row selections;
    /// the report grids are read-only with their footer shown.
    /// </summary>
    public static class GridStyler
    {
        public static void styleGridForMainListView(GridControl gc)
        {
            if (gc.MainView is GridView gv)
            {
                gv.OptionsBehavior.Editable = false;
                gv.OptionsSelection.EnableAppearanceFocusedCell = false;
            }
        }

        public static void styleTreeListForMainListView(TreeList xtl)
        {
            xtl.OptionsBehavior.Editable = false;
        }

        public static void styleGridForReportView(GridControl gc)
        {
            if (gc.MainView is GridView gv)
            {
                gv.OptionsBehavior.Editable = false;
                gv.OptionsView.ShowFooter = true;
            }
        }
    }
}
