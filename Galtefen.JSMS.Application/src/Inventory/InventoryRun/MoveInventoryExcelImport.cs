using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Import.ExcelClipboard;
using DevExpress.XtraWaitForm;
using DevExpress.Xpo;
using DevExpress.Data.Linq.Helpers;
using DevExpress.Data.Filtering;

namespace Galtefen.JSMS.Application.Inventory.InventoryRun
{
    public partial class MoveInventoryExcelImport : XtraForm
    {
        private UnitOfWork _uow;
        public IEnumerable<LineItem> Items { get; private set; }

        private readonly ExcelClipboardImporter _importer = new ExcelClipboardImporter();


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="uow">Used to select possible style numbers</param>
        public MoveInventoryExcelImport(UnitOfWork uow)
        {
            InitializeComponent();
            _uow = uow;
        }

        /// <summary>
        /// Paste from clipboard.
        /// </summary>
        private async void sbPaste_Click(object sender, EventArgs e)
        {
            sbPaste.Enabled = false;
            progressPanel1.Visible = true;
            // Disabled on every paste, so rows with errors from a new paste cannot be imported
            // through a button left enabled by an earlier paste.
            sbImport.Enabled = false;

            // Put data into the list.
            _importer.ImportData();

            // Bound before checking, so the pasted rows show while ProcessData runs.
            lineItemBindingSource.DataSource = new BindingList<LineItem>(_importer.Items);

            //Convert the excel items
            if(_importer.Items.Any())
            {
                await _importer.ProcessData(_uow);

                //Enable the import button if there are no errors in the data
                if(!_importer.Items.Any(x => x.Errored))
                {
                    sbImport.Enabled = true;
                }
            }

            progressPanel1.Visible = false;
            sbPaste.Enabled = true;
        }


        /// <summary>
        /// Import to inventory.
        /// </summary>
        private void sbImport_Click(object sender, EventArgs e)
        {
            // ToList gives the caller its own list of the checked rows.
            Items = _importer.Items.ToList();
            DialogResult = DialogResult.OK;
            Close();
        }

    }
}
