/*
 * Exports an XtraReport to a single .xlsx file chosen by the user, then offers to open it.
 * Everything happens through modal WinForms dialogs, so it must be called from a UI thread. The
 * export uses single-file mode, shows grid lines and fits each printed page to the page height.
 */
using System;

using Microsoft.Win32;
using System.Diagnostics;

namespace Galtefen.JSMS.Business.Model {
    public class ReportsHelper {
        public static void ExportToExcel(global::DevExpress.XtraReports.UI.XtraReport rpt) {
            DevExpress.XtraPrinting.XlsxExportOptions options = new DevExpress.XtraPrinting.XlsxExportOptions() {
                ExportMode = global::DevExpress.XtraPrinting.XlsxExportMode.SingleFile,
                ShowGridLines = true,
                FitToPrintedPageHeight = true
            };

            // The dialog suggests excelExport.xlsx as the file name. RestoreDirectory puts the
            // process's current directory back after the dialog closes, so a browse does not
            // change it.
            System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
            dlg.Filter = "Excel Files (*.xlsx)|*.xlsx";
            dlg.FilterIndex = 2;
            dlg.RestoreDirectory = true;
            dlg.FileName = "excelExport.xlsx";

            // If the user cancels the dialog, the method returns without exporting and without any
            // message.
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                try {
                    // Any exception from the export or from opening the file is caught here and shown
                    // to the user, so a failure never reaches the caller.
                    rpt.ExportToXlsx(dlg.FileName, options);

                    if (DevExpress.XtraEditors.XtraMessageBox.Show("Excel file saved.  Would you like to open it?", "Export to excel", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
                        // The saved path is handed to Process.Start, which opens it with whatever
                        // program the system associates with .xlsx.
                        System.Diagnostics.Process.Start(dlg.FileName);
                    }
                }
                catch (System.Exception ex) {
                    DevExpress.XtraEditors.XtraMessageBox.Show("Export to excel failed: " + ex.Message, "Export to excel", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }
    }
}
