/*
 * A dialog that loads price-level line items through an importer, shows them in a read-only grid,
 * and returns them to the caller. Paste loads and processes the rows against the given unit of
 * work. Import copies the rows into Items and closes with OK.
 */
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Import.ExcelClipboard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Product
{
    public partial class PriceLevelExcelImport : XtraForm
    {
        public IEnumerable<PriceLevelLineItem> Items { get; private set; }

        private UnitOfWork _uow;
        private ExcelPriceLevelClipboardImporter _importer = new ExcelPriceLevelClipboardImporter();

        public PriceLevelExcelImport(UnitOfWork uow)
        {
            InitializeComponent();
            _uow = uow;
        }


        private async void sbPaste_Click(object sender, EventArgs e)
        {
            progressPanel1.Visible = true;
            sbPaste.Enabled = false;
            sbImport.Enabled = false;
            _importer.ImportData();
            // The rows are bound before processing, so the grid shows them while ProcessData runs.
            lineItemBindingSource.DataSource = new BindingList<PriceLevelLineItem>(_importer.Items);

            // On an empty result, processing is skipped and Import stays disabled.
            if (_importer.Items.Any())
            {
                await _importer.ProcessData(_uow);
                // Import is re-enabled only when no row is flagged Errored.
                if (!_importer.Items.Any(i => i.Errored)) sbImport.Enabled = true;
            }

            progressPanel1.Visible = false;
            sbPaste.Enabled = true;
        }

        private void sbImport_Click(object sender, EventArgs e)
        {
            // ToList takes a snapshot, so Items holds a fixed list when the dialog returns OK.
            Items = _importer.Items.ToList();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
