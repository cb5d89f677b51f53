/*
 * Builds DevExpress receipt reports from stored templates and exports them as PDF or PNG. Each
 * public builder gets a template from the repository and loads its bytes into an XtraReport. It
 * then binds the single receipt model as a one-item data source, names the report after the
 * receipt's number and passes it through OverrideReportSettings. The PDF and PNG exporters reuse
 * the invoice builder, apply the override again in image mode and return a rewound MemoryStream.
 * The page override is read from settings on every call, so a changed setting applies to the next
 * report built.
 */
using System;
using System.IO;
using System.Drawing.Printing;
using DevExpress.XtraReports.UI;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Reports.ReportDesigner;
using Galtefen.JSMS.Business.Reports.ReportDesigner.Models;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using DevExpress.XtraPrinting;
using DevExpress.Drawing.Printing;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.Printers
{
	public class XtraReportReceiptPrinter : IXtraReportReceiptPrinter
	{
		private IAppSession _appSession;
		private readonly IReportTemplateRepository _reportTemplateRepository;
		private readonly ISettingsCoordinator _settingsCoordinator;

		/// <summary>
		/// Value the page-override setting is compared against after lower-casing, so a stored
		/// "Roll269" also matches.
		/// </summary>
		public const string PrintSettingOverrideRoll269 = "roll269";
		public const string PrintSettingOverrideNone = "";

		public XtraReportReceiptPrinter(
			IAppSession appSession,
			IReportTemplateRepository reportTemplateRepository,
			ISettingsCoordinator settingsCoordinator)
		{
			_appSession = appSession;
			_reportTemplateRepository = reportTemplateRepository;
			_settingsCoordinator = settingsCoordinator;
		}

		/// <summary>
		/// Loads a stored template's layout bytes into a new report; the memory stream is disposed
		/// as soon as loading returns.
		/// </summary>
		private XtraReport XtraReportFromByteArray(byte[] data)
		{
			using (var ms = new MemoryStream(data))
			{
				return XtraReport.FromStream(ms, true);
			}
		}

		/// <summary>
		/// The first matching flag wins, in this order. A receipt that is both voided and a gift
		/// receipt gets the void template, and a return that is also a voucher gets the voucher
		/// template.
		/// </summary>
		private ReportTemplate GetTemplateForStoreReceipt(RDStoreReceipt invoice)
		{
			if (invoice.IsVoided)
			{
				return _reportTemplateRepository.GetVoidReceiptTemplate();
			}
			else if (invoice.IsGiftReceipt)
			{
				return _reportTemplateRepository.GetStoreGiftReceiptTemplate();
			}
			else if (invoice.IsGiftCardPurchase)
			{
				return _reportTemplateRepository.GetGiftCardPurchaseReceiptTemplate();
			}
			else if (invoice.IsVoucher)
			{
				return _reportTemplateRepository.GetVoucherReceiptTemplate();
			}
			else if (invoice.IsReturn)
			{
				return _reportTemplateRepository.GetReturnReceiptTemplate();
			}
			// default catch all - uses the standard store receipt template.
			return _reportTemplateRepository.GetStoreReceiptTemplate();
		}

		public XtraReport GetReceiptXtraReportForInvoice(RDStoreReceipt invoice)
		{
			var template = GetTemplateForStoreReceipt(invoice);
			var receiptReport = XtraReportFromByteArray(template.report);
			// Binding a one-item collection makes the template's bands render exactly this
			// receipt.
			receiptReport.DataSource = new RDCollection<RDStoreReceipt>("Store Receipt") { invoice };
			receiptReport.Name = "Receipt-" + invoice.InvoiceNumber;
			return OverrideReportSettings(receiptReport);
		}

		public XtraReport GetReceiptXtraRportForEComClickAndCollectPickup(RDClickAndCollectPickupReceipt model)
		{
			var template = _reportTemplateRepository.GetEComClickAndCollectPickupReceiptTemplate();
			var receiptReport = XtraReportFromByteArray(template.report);
			receiptReport.DataSource = new RDCollection<RDClickAndCollectPickupReceipt>("Click And Collect Pickup Receipt") { model };
			receiptReport.Name = "Pickup-" + model.EComOrderNumber;
			return OverrideReportSettings(receiptReport);
		}

		public XtraReport GetReceiptXtraReportForPayment(RDPaymentReceipt payment)
		{
			var template = _reportTemplateRepository.GetPaymentReceiptTemplate();
			var receiptReport = XtraReportFromByteArray(template.report);
			receiptReport.DataSource = new RDCollection<RDPaymentReceipt>("Payment") { payment };
			receiptReport.Name = "PaymentReceipt=" + payment.RDInvoiceNumber;
			return OverrideReportSettings(receiptReport);
		}

		/// <summary>
		/// Returns an open stream that the caller reads and disposes.
		/// </summary>
		public MemoryStream GetReceiptAsPDFForInvoice(RDStoreReceipt invoice)
		{
			MemoryStream ms = new MemoryStream();
			var report = GetReceiptXtraReportForInvoice(invoice);
			// The builder already applied the override in print mode. This second pass with
			// forImage true turns RollPaper on when the roll269 override is active.
			OverrideReportSettings(report, true).ExportToPdf(ms);
			// Export leaves the position at the end, so it is rewound for readers to start at the
			// first byte.
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			return ms;
		}

		public MemoryStream GetReceiptAsPNGForInvoice(RDStoreReceipt invoice)
		{
			MemoryStream ms = new MemoryStream();
			var report = GetReceiptXtraReportForInvoice(invoice);
			OverrideReportSettings(report, true).ExportToImage(ms, System.Drawing.Imaging.ImageFormat.Png);
			ms.Seek(0, System.IO.SeekOrigin.Begin);
			return ms;
		}

		private XtraReport OverrideReportSettings(XtraReport report, bool forImage = false)
		{
			// A missing setting becomes an empty string, which matches no override and leaves the
			// template's own page settings unchanged.
			var printSettingOverride = (_settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemReceiptPrintingOverridePageSettings) ?? "").ToLower();


			if (printSettingOverride == PrintSettingOverrideRoll269)
			{
				// The unit is set first so the sizes below are taken as hundredths of an inch: 315
				// by 1169 gives a page 3.15 in wide and 11.69 in high.
				report.ReportUnit = ReportUnit.HundredthsOfAnInch;
				report.PaperKind = DXPaperKind.Custom;
				report.PageHeight = 1169;
				report.PageWidth = 315;
				// Roll paper is used only on the PDF and PNG export paths; reports sent to a
				// printer keep the fixed custom page.
				report.RollPaper = forImage;

				// Clearing these flags keeps the printer's defaults from replacing the report's
				// orientation, paper kind and margins.
				report.DefaultPrinterSettingsUsing.UseLandscape = false;
				report.DefaultPrinterSettingsUsing.UsePaperKind = false;
				report.DefaultPrinterSettingsUsing.UseMargins = false;
			}

			

			return report;
		}
	}
}
