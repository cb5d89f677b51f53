using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// Prints a gift receipt for some of an invoice's lines: each line shows what was sold and takes
    /// the quantity to put on the gift receipt (all of it at first). Print sends the chosen lines to
    /// the receipt printer chosen (PrintReceipt with ReceiptTypeToPrint.GiftReciept), Preview shows
    /// the receipt. Without an Invoice set (the My tab's button) the invoice is looked up by number.
    /// </summary>
    public partial class GiftReceiptForm : BaseForm
    {
        /// <summary>One line of the invoice and the quantity that goes on the gift receipt.</summary>
        public class GiftReceiptLine
        {
            public Guid DetailGid { get; set; }
            public string StyleNumber { get; set; }
            public string Description { get; set; }
            public int Qty { get; set; }
            public int GiftQty { get; set; }
        }

        private readonly IAppSession _appSession;
        private readonly IReceiptPrintingService _receiptPrintingService;
        private Invoice _invoice;
        private List<GiftReceiptLine> _lines = new List<GiftReceiptLine>();

        public GiftReceiptForm(IAppSession appSession, IReceiptPrintingService receiptPrintingService)
        {
            _appSession = appSession;
            _receiptPrintingService = receiptPrintingService;
            InitializeComponent();
        }

        public Invoice Invoice
        {
            get => _invoice;
            set
            {
                _invoice = value;
                ShowInvoice();
            }
        }

        private void GiftReceiptForm_Load(object sender, EventArgs e)
        {
            var settings = _receiptPrintingService.GetSettings();
            var printers = settings.ReceiptPrinters.OrderByDescending(p => p.IsDefault).ToList();
            cbPrinters.Properties.DataSource = printers;
            var defaultPrinterId = _appSession.settings.station["station.defaultreceiptprinter"];
            cbPrinters.EditValue = printers.Any(p => p.PrinterId == defaultPrinterId) ? defaultPrinterId : printers.FirstOrDefault()?.PrinterId;
            sbPreview.Visible = settings.CanGeneratePreviewXtraReport;
            ShowInvoice();
        }

        private void ShowInvoice()
        {
            if (txtInvoiceNumber == null) return;
            txtInvoiceNumber.Text = _invoice?.invoiceNumber ?? txtInvoiceNumber.Text;
            _lines = _invoice == null ? new List<GiftReceiptLine>() : _invoice.details
                .Where(d => d.widgetType == InvoiceDetail.WidgetType.Product && d.invoiceDetailType != InvoiceDetail.InvoiceDetailType.Return && d.qty > 0)
                .Select(d => new GiftReceiptLine { DetailGid = d.gid, StyleNumber = d.product?.styleNumber, Description = d.description, Qty = d.qty, GiftQty = d.qty })
                .ToList();
            gcLines.DataSource = _lines;
            sbPrint.Enabled = _lines.Count > 0;
            sbPreview.Enabled = _lines.Count > 0;
        }

        private void sbFind_Click(object sender, EventArgs e)
        {
            var number = txtInvoiceNumber.Text.Trim();
            var invoice = _appSession.BeginUnitOfWork().Query<Invoice>().FirstOrDefault(i => i.invoiceNumber == number);
            if (invoice == null)
            {
                XtraMessageBox.Show(this, "No invoice has the number " + number + ".", Text);
                return;
            }
            Invoice = invoice;
        }

        /// <summary>The lines chosen, each with at most the quantity sold.</summary>
        private List<PartialGiftReceiptDetailDTO> ChosenLines()
        {
            gvLines.CloseEditor();
            return _lines.Where(l => l.GiftQty > 0)
                .Select(l => new PartialGiftReceiptDetailDTO { detailGid = l.DetailGid, qty = Math.Min(l.GiftQty, l.Qty) })
                .ToList();
        }

        private void sbPrint_Click(object sender, EventArgs e)
        {
            var chosen = ChosenLines();
            if (chosen.Count == 0)
            {
                XtraMessageBox.Show(this, "Choose at least one line for the gift receipt.", Text);
                return;
            }
            Cursor = Cursors.WaitCursor;
            try
            {
                var printerId = cbPrinters.EditValue?.ToString() ?? "";
                if (!_receiptPrintingService.PrintReceipt(_invoice.id, printerId, 1, ReceiptTypeToPrint.GiftReciept, chosen))
                {
                    XtraMessageBox.Show(this, "Error Printing Receipt", Text);
                    return;
                }
            }
            catch (Exception ex)
            {
                // A printer that is missing or refuses the job leaves the dialog open to try another.
                XtraMessageBox.Show(this, "Error Printing Receipt: " + ex.Message, Text);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            DialogResult = DialogResult.OK;
        }

        private void sbPreview_Click(object sender, EventArgs e)
        {
            var chosen = ChosenLines();
            if (chosen.Count == 0) return;
            _receiptPrintingService.GetReceiptXtraReport(_invoice.id, ReceiptTypeToPrint.GiftReciept, chosen).ShowPreviewDialog();
        }
    }
}
