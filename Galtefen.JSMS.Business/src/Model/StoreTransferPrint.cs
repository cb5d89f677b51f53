/*
 * Builds a store-transfer report for one received order and lets the user preview it or export it
 * to an xlsx file. The constructor opens a session, loads the order by id, and puts a single
 * ReportInventoryDataSource row into the report's XPO data source. It then runs the report's
 * security check. ShowReport and ExportToExcel can be called only after construction has
 * completed.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Galtefen.CharmSysCloud.Dto.StoreApi.InterStoreTransfers;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// ReportUI must be an XtraReport that also implements InventoryReport, since xpDataSource and
    /// SecurityCheck come from it.
    /// </summary>
    public class StoreTransferPrint<ReportDataSource, ReportUI>
        where ReportDataSource : IReportInventoryDataSource, new()
        where ReportUI : XtraReport, InventoryReport, new()
    {
        protected Session _session;
        protected ReceivedOrder _ro;
        protected AppSession _was;
        protected ReportDataSource _Source;

        protected ReportUI _RptUI;

        public StoreTransferPrint(int roId, AppSession was, List<InterStoreTransferStoreDto> stores, InterStoreTransferStoreDto store)
        {
            _was = was;
            // The session must exist before GetOrder runs, because GetOrder reads through
            // _session.
            _session = new Session(was.dataLayer);
            _RptUI = new ReportUI();

            _ro = GetOrder(roId);

            _RptUI.xpDataSource.Session = _session;
            // With loading disabled, the data source does not query the database. It holds only
            // the row added below.
            _RptUI.xpDataSource.LoadingEnabled = false;

            // The row always has an empty title. It receives the order, which may be null, and the
            // store list used to resolve the destination.
            _RptUI.xpDataSource.Add(new ReportInventoryDataSource(_was, _session)
            {
                receiveOrder = _ro,
                ReportTitle = "",
                Store = store,
                Stores = stores,
            });

            _RptUI.SecurityCheck(was);


        }

        /// <summary>
        /// Subclasses can override how the order is fetched. XPO's GetObjectByKey returns null when
        /// no row has the key.
        /// </summary>
        protected virtual ReceivedOrder GetOrder(int id)
        {
            return _session.GetObjectByKey<ReceivedOrder>(id);
        }

        public void ShowReport()
        {
            _RptUI.ShowPreviewDialog();
        }

        public void ExportToExcel()
        {
            XlsxExportOptions xlsxOptions = new XlsxExportOptions();
            xlsxOptions.ExportMode = XlsxExportMode.SingleFile;
            xlsxOptions.ShowGridLines = true;
            xlsxOptions.FitToPrintedPageHeight = true;

            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = "Excel Files (*.xlsx)|*.xlsx";
            saveFileDialog1.FilterIndex = 2;
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.FileName = "excelExport.xlsx";

            // Nothing is written unless the user confirms the save dialog.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    _RptUI.ExportToXlsx(saveFileDialog1.FileName, xlsxOptions);
                    var result = XtraMessageBox.Show("Excel file saved.  Would you like to open it?", "Export to excel", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        // Opens the saved file with whatever program the shell has associated with
                        // .xlsx.
                        Process.Start(saveFileDialog1.FileName);
                    }
                }
                catch (Exception ex)
                {
                    string error = ex.Message;
                    XtraMessageBox.Show(error, "Export to excel", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }


    }
}
