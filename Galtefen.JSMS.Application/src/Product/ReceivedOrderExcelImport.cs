/*
 * Loads line items with ExcelClipboardImporter.ImportData, shows them in a read-only grid, checks
 * them against the caller's unit of work and hands them back. The paste handler binds rows before
 * checking, and Import is enabled only when no item is Errored. Import copies the items into Items
 * and closes with OK.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Import.ExcelClipboard;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Product
{
    public partial class ReceivedOrderExcelImport : DevExpress.XtraEditors.XtraForm
    {
        private UnitOfWork _uow;
        /// <summary>
        /// Blocks re-entry into sbPaste_Click while ProcessData is awaited and is cleared when the
        /// handler ends.
        /// </summary>
        private bool _processing;
        public IEnumerable<LineItem> Items { get; private set; }
        readonly ExcelClipboardImporter _importer = new ExcelClipboardImporter();
        public ReceivedOrderExcelImport(UnitOfWork uow)
        {
            InitializeComponent();
            _uow = uow;
        }

        private async void sbPaste_Click(object sender, EventArgs e)
        {
            if (_processing)
                return;
            _processing = true;
            progressPanel1.Visible = true;
            // Import stays disabled after a load with no rows or with any Errored row.
            sbImport.Enabled = false;
            _importer.ImportData();
            lineItemBindingSource.DataSource = new System.ComponentModel.BindingList<LineItem>(_importer.Items);

            if (_importer.Items.Any())
            {
                // Checking runs against the shared unit of work; a second paste is ignored while
                // it is awaited.
                await _importer.ProcessData(_uow);

                if (!_importer.Items.Any(i => i.Errored))
                {
                    sbImport.Enabled = true;
                }
            }
            _processing = false;
            progressPanel1.Visible = false;
        }

        private void sbImport_Click(object sender, EventArgs e)
        {
            // Only a null list is refused here, so an empty list still closes with OK.
            if (_importer?.Items == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Nothing to import");
                return;
            }

            // ToList makes a separate list, so Items keeps its rows after the dialog closes.
            Items = _importer.Items.ToList();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
