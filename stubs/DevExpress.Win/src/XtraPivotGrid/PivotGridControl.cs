// Stand-in for DevExpress.XtraPivotGrid: a pivot grid shown as a plain WinForms DataGridView of its data source.
using System.Windows.Forms;

namespace DevExpress.XtraPivotGrid
{
    public class PivotGridControl : DataGridView
    {
    }
}
