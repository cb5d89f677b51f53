using System;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace Galtefen.JSMS.Application.Helpers
{
    /// <summary>
    /// What the report grids and lists share: the Excel export behind their Excel buttons and
    /// finding a row by the value of one column. An instance exports under a report's title and
    /// store name.
    /// </summary>
    public class GridHelper
    {
        public string StoreName { get; set; }

        public string Title { get; set; }

        /// <summary>Asks where to save and exports the view's rows there, on a sheet named after the title.</summary>
        public void ExportToExcelXlsx(GridView view)
        {
            using (var dlg = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", DefaultExt = "xlsx", FileName = Title ?? "" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    view.ExportToXlsx(dlg.FileName, new XlsxExportOptions { SheetName = string.IsNullOrEmpty(Title) ? "Sheet1" : Title });
                }
            }
        }

        /// <summary>Asks where to save and exports the view's rows there as an .xlsx file.</summary>
        public static void ExportToExcel(BaseView view)
        {
            using (var dlg = new SaveFileDialog { Filter = "Excel (*.xlsx)|*.xlsx", DefaultExt = "xlsx" })
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    view.ExportToXlsx(dlg.FileName);
                }
            }
        }

        /// <summary>The handle of the first row whose column holds the value, or InvalidRowHandle.</summary>
        public static int GetRowHandleByColumnValue(ColumnView view, string fieldName, object value)
        {
            for (int rowHandle = 0; rowHandle < view.RowCount; rowHandle++)
            {
                if (Equals(view.GetRowCellValue(rowHandle, fieldName), value))
                {
                    return rowHandle;
                }
            }
            return GridControl.InvalidRowHandle;
        }
    }
}
