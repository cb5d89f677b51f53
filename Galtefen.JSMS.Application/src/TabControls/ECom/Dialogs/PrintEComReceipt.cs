/*
 * Dialog for choosing a receipt printer and then previewing or printing the receipt for one
 * e-commerce order. On load, the printer list comes from the receipt-printing service's settings.
 * The station's configured printer is preselected when it appears in that list; otherwise the
 * first printer flagged as default is chosen. EComOrder must be set before the print button is
 * clicked, because its id selects the receipt.
 */
using Galtefen.JSMS.Business;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.ReceiptPrinting;
using DevExpress.XtraReports.UI;

namespace Galtefen.JSMS.Application.TabControls.ECom.Dialogs
{
    public partial class PrintEComReceipt : BaseForm
    {
        private IAppSession _appSession;
        private ISettingsCoordinator _settingsCoordinator;
        private IReceiptPrintingService _receiptPrintingService;
        public Business.Model.ECom.EComOrder EComOrder { get; set; }

        public PrintEComReceipt()
        {
            InitializeComponent();


            _appSession = ServiceLocator.Resolve<IAppSession>();
            _settingsCoordinator = ServiceLocator.Resolve<ISettingsCoordinator>();

            _receiptPrintingService = ServiceLocator.Resolve<IReceiptPrintingService>();
        }

        private void PrintEComReceipt_Load(object sender, EventArgs e)
        {
            var settings = _receiptPrintingService.GetSettings();

            // Sorting descending on IsDefault puts default-flagged printers at the top of the
            // dropdown.
            cbPrinters.Properties.DataSource = settings.ReceiptPrinters.OrderByDescending(p=>p.IsDefault);
            // This station setting holds a printer id, and it is used only when it matches a
            // listed printer.
            var defaultPrinterId = _settingsCoordinator.station["station.defaultreceiptprinter"];
            
            if (settings.ReceiptPrinters.Any(c => c.PrinterId == defaultPrinterId))
            {
                cbPrinters.EditValue = defaultPrinterId;
            }
            else if (settings.ReceiptPrinters.Any(p=>p.IsDefault))
            {
                var defaultPrinter = settings.ReceiptPrinters.FirstOrDefault(p => p.IsDefault);
                if (defaultPrinter != null)
                    cbPrinters.EditValue = defaultPrinter.PrinterId;
            }

            // If previews cannot be generated, the checkbox is hidden, so the print path is taken.
            ckPreview.Visible = settings.CanGeneratePreviewXtraReport;
        }

        private void sbPrintReceipt_Click(object sender, EventArgs e)
        {
            if (ckPreview.Checked)
            {
                // The preview path ignores the selected printer.
                _receiptPrintingService.GetEComOrderReceipt(EComOrder.id).ShowPreview();
            }
            else
            {
                Cursor = Cursors.WaitCursor;
                // When no printer is selected, an empty id is passed on.
                var printerId = cbPrinters.EditValue != null ? cbPrinters.EditValue.ToString() : "";
                // The service reports failure with false rather than an exception, and that
                // failure is shown to the user.
                if (!_receiptPrintingService.PrintEComOrderReceipt(EComOrder.id, printerId))
                {
                    XtraMessageBox.Show("Error printing receipt");
                }
                Cursor = Cursors.Default;
            }

        }
    }
}
