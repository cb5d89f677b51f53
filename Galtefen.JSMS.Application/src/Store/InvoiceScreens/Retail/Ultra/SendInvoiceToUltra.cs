/*
 * Wait dialog whose Load handler sends the assigned Invoice to UltraPos unless it is already
 * marked as sent, commits the invoice's unit of work, then prints a voucher. Invoice must be set
 * before the form loads, since the handler reads it. Any exception shows its message and closes
 * the form without the success message.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using NLog;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
using Galtefen.JSMS.Business.Services.UltraPOSInterface;
using Ninject;
using DevExpress.Xpo;
using DevExpress.XtraReports.UI;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Ultra
{
    public partial class SendInvoiceToUltra : Form
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private readonly UltraPOSInterfaceService _svc;

        public SendInvoiceToUltra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ninject uses this constructor; it chains to the parameterless one for
        /// InitializeComponent, then hides the control box.
        /// </summary>
        [Inject]
        public SendInvoiceToUltra(UltraPOSInterfaceService svc) : this()
        {
            _svc = svc;
            ControlBox = false;
        }

        public Invoice Invoice { get; set; }

        private async void SendInvoiceToUltra_Load(object sender, EventArgs e)
        {
            progressPanel1.Visible = true;
            progressPanel1.Description = "Sending invoice to UltraPos";

            try
            {
                if (Invoice.SentToExternalSystem == false)
                {
                    // The commit runs only after the send completes without throwing, and the cast
                    // needs the invoice's session to be a UnitOfWork.
                    await _svc.SendInvoiceToUltra(Invoice);
                    ((UnitOfWork)Invoice.Session).CommitChanges();
                }
                
                progressPanel1.Description = "Printing Voucher";
                var receiptPrinterService = ServiceLocator.Resolve<IReceiptPrintingService>();
                // The default printer sorts first because true orders above false; with none
                // configured this is null and the preview path runs.
                var receiptPrinter = receiptPrinterService.GetSettings().ReceiptPrinters.OrderByDescending(p => p.IsDefault).FirstOrDefault();
                // Holding Shift forces the on-screen preview even when a printer exists.
                if (receiptPrinter == null || (ModifierKeys & Keys.Shift) != 0)
                {
                    XtraMessageBox.Show(this, "Showing Receipt Preview");
                    var report = receiptPrinterService.GetReceiptXtraReport(Invoice.id, ReceiptTypeToPrint.ReceiptWithAmounts);
                    report.ShowPreview();
                }

                else
                {
                    _logger.Info("Printing Ultra Voucher to : {0}", receiptPrinter.PrinterId);
                    var ret = receiptPrinterService.PrintReceipt(Invoice.id, receiptPrinter.PrinterId, 1, receiptType: ReceiptTypeToPrint.ReceiptWithAmounts);
                    _logger.Info("Ret Val = {0}", ret);
                }


            }
            catch (Exception x)
            {
                XtraMessageBox.Show(x.Message);
                Close();
                return;
            }


            
            XtraMessageBox.Show("Factura enviado al Pos");
            Close();
        }
    }
}
