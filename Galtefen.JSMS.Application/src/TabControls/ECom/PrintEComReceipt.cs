/*
 * Lets the user choose a receipt printer, then either previews or prints the receipt for
 * EComOrder. On load it fills the printer list from the receipt-printing settings and preselects a
 * printer: the station's configured default if that printer is listed, otherwise the printer
 * flagged IsDefault. The preview checkbox appears only when the settings say a preview report can
 * be generated. EComOrder must be set before the print button is clicked, because both paths read
 * its id.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Application.Properties;
using DevExpress.XtraEditors.Controls;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.ReceiptPrinting.Services;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;

namespace Galtefen.JSMS.Application.TabControls.ECom
{
	public partial class PrintEComReceipt : BaseForm
	{
		private readonly IAppSession _appSession;
		private ISettingsCoordinator _settingsCoordinator;
		private IReceiptPrintingService _receiptPrintingService;

		public EComOrder EComOrder { get; set; }

		public PrintEComReceipt()
		{
			InitializeComponent();

			_appSession = ServiceLocator.Resolve<IAppSession>();
			_settingsCoordinator = ServiceLocator.Resolve<ISettingsCoordinator>();
			_receiptPrintingService = ServiceLocator.Resolve<IReceiptPrintingService>();
		}

		private void PrintEComReceipt_Load(object sender, System.EventArgs e)
		{
			var settings = _receiptPrintingService.GetSettings();
			// Sorting descending on a bool puts printers with IsDefault true first, so the default
			// appears at the top of the list.
			cbPrinters.Properties.DataSource = settings.ReceiptPrinters.OrderByDescending(p => p.IsDefault);

			// Station-level setting, matched against PrinterId (the lookup's ValueMember), so it
			// only takes effect if that printer is in the list.
			var defaultPrinterId = _settingsCoordinator.station["station.defaultreceiptprinter"];
			if (settings.ReceiptPrinters.Any(p => p.PrinterId == defaultPrinterId))
			{
				cbPrinters.EditValue = defaultPrinterId;
			}
			else if (settings.ReceiptPrinters.Any(p => p.IsDefault))
			{
				// The Any check above guarantees a match, so sysPrinter is not null here; the null
				// test is only a guard.
				var sysPrinter = settings.ReceiptPrinters.FirstOrDefault(p => p.IsDefault);
				if (sysPrinter != null)
				{
					cbPrinters.EditValue = sysPrinter.PrinterId;
				}
			}

			// When previews are unsupported the checkbox is hidden, so the print path is the one
			// taken, unless it was already checked.
			ckPreview.Visible = settings.CanGeneratePreviewXtraReport;
		}

		private void sbPrintReceipt_Click(object sender, System.EventArgs e)
		{
			if (ckPreview.Checked)
			{
				// The preview path ignores the selected printer and opens the generated report
				// directly.
				_receiptPrintingService.GetEComOrderReceipt(EComOrder.id).ShowPreview();
			}
			else
			{
				Cursor = Cursors.WaitCursor;

				// With no printer selected, an empty string is passed as the printer id.
				var printerId = cbPrinters.EditValue != null ? cbPrinters.EditValue.ToString() : "";
				// The service signals failure by returning false, not by throwing, so the result
				// is checked here.
				if (!_receiptPrintingService.PrintEComOrderReceipt(EComOrder.id, printerId))
				{
					XtraMessageBox.Show("Error printing receipt");
				}

				Cursor = Cursors.Default;
			}
		}
	}
}
