/*
 * Lists the store's fiscal printers, ordered by name, from a unit of work that the form opens at
 * construction and disposes when it closes. After the user confirms, "Cerrar día" closes the
 * focused printer's day through the injected fiscal service, using the printer's Gid, and shows
 * any exception as a message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.Popups
{
    /// <summary>
    /// The store's fiscal printers (name, address, port); "Cerrar día" closes the day of the
    /// selected printer through the fiscal document service of the system settings (for Argentina
    /// a Z report).
    /// </summary>
    public partial class FiscalPrintersListingForm : BaseForm
    {
        private readonly IFiscalDocumentGeneratingService _fiscalService;
        private readonly UnitOfWork _uow;

        public FiscalPrintersListingForm(IAppSession appSession, IFiscalDocumentGeneratingService fiscalService)
        {
            _fiscalService = fiscalService;
            // appSession must be an AppSession, because the unit of work is opened through that
            // concrete type.
            _uow = ((AppSession)appSession).BeginUnitOfWork();
            InitializeComponent();
            // The query runs only once, so the grid keeps the rows loaded when the form opened.
            gcPrinters.DataSource = _uow.Query<FiscalPrinter>().OrderBy(p => p.Name).ToList();
        }

        private void btnCloseDay_Click(object sender, EventArgs e)
        {
            // If no row is focused, the handler returns without asking or closing anything.
            if (!(gvPrinters.GetFocusedRow() is FiscalPrinter printer))
            {
                return;
            }
            if (XtraMessageBox.Show("¿Cerrar el día de " + printer.Name + "?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                _fiscalService.CloseoutLocation(printer.Gid);
                XtraMessageBox.Show("Día cerrado.", Text);
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text);
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _uow.Dispose();
            base.OnFormClosed(e);
        }
    }
}
