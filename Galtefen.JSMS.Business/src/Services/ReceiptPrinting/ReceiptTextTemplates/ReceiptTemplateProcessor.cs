/*
 * Renders a Liquid text template against a store receipt using DotLiquid. The receipt's properties
 * become template variables, ReceiptTextFilter supplies extra filters, and formatting follows the
 * current culture. ProcessTemplateWithSampleReceipt feeds a fixed sample receipt so a template can
 * be previewed without real sales data.
 */
using System;
using System.Linq;
using DotLiquid;
using System.Globalization;
using Galtefen.JSMS.Business.Reports.ReportDesigner;

namespace Galtefen.JSMS.Business.Services.ReceiptPrinting.ReceiptTextTemplates
{
	public class ReceiptTemplateProcessor
	{
		public string ProcessTemplate(string template, RDStoreReceipt receipt)
		{
			try
			{
				var tempTemplate = DotLiquid.Template.Parse(template);
				// In Display mode, Liquid errors are written into the output text instead of being
				// thrown. Numbers and dates format using the thread's current culture.
				var renderParameters = new RenderParameters(CultureInfo.CurrentCulture)
				{
					LocalVariables = Hash.FromAnonymousObject(receipt),
					ErrorsOutputMode = ErrorsOutputMode.Display,
					Filters = new[] { typeof(ReceiptTextFilter) },
				};

				return DotLiquid.Template.Parse(template).Render(renderParameters);
			}
			catch (Exception ex)
			{
				return ex.Message;
			}
		}

		public string ProcessTemplateWithSampleReceipt(string template)
		{
			return ProcessTemplate(template, GetTestInvoiceDetailModel());
		}

		/// <summary>
		/// Sample receipt whose lines mix ordinary values with maximum-width cases, so a preview
		/// shows how columns hold long text and large numbers.
		/// </summary>
		private RDStoreReceipt GetTestInvoiceDetailModel()
		{
			var invoice = new RDStoreReceipt
			{
				CustomerFullName = "Nombre De Cliente",
				CustomerAddress1 = "Direccion 1",
				CustomerAddress2 = "Direccion 2",
				CientId = "RUC-123-123-123",
				InvoiceNumber = "TEST-001",
			};

			invoice.InvoiceDetails.Add(new RDInvoiceDetail()
			{
				qty = 2,
				Price = 200.00m,
				ProductDescription = "Description de producto 1",
				ProductStyleNumber = "num-prod-1",
				taxRate = 7.0m,
				total = 400.00m,
			});

			invoice.InvoiceDetails.Add(new RDInvoiceDetail()
			{
				qty = 1,
				Price = 100.00m,
				ProductDescription = "Description de producto 2",
				ProductStyleNumber = "num-prod-2",
				taxRate = 7.0m,
				total = 100.00m,
			});

			invoice.InvoiceDetails.Add(new RDInvoiceDetail()
			{
				qty = 3,
				Price = 300.00m,
				ProductDescription = "Description de producto 3",
				ProductStyleNumber = "num-prod-3",
				taxRate = 7.0m,
				total = 900m,
			});

			// The description is 40 characters and the style code 15, matching the lengths their
			// text states.
			invoice.InvoiceDetails.Add(new RDInvoiceDetail()
			{
				qty = 1000000000,
				Price = 1000000000.00m,
				ProductDescription = "Esta Es Una Descripcion Con 40caracteres",
				ProductStyleNumber = "CODICO-CON-15--",
				taxRate = 7.0m,
				total = 1000000000.00m,
			});

			invoice.InvoiceDetails.Add(new RDInvoiceDetail()
			{
				qty = 1,
				Price = 1.00m,
				ProductDescription = "Esta Es Una Descripcion",
				ProductStyleNumber = "COD",
				taxRate = 1.0m,
				total = 1.00m,
			});

			// Digit strings make it easy to count how many characters of each column survive in
			// the rendered text.
			invoice.InvoiceDetails.Add(new RDInvoiceDetail()
			{
				qty = 1234567890,
				Price = 1234567890.12m,
				ProductDescription = "1234567890123456789012345678901234567890",
				ProductStyleNumber = "123456789012345",
				taxRate = 1.23m,
				total = 1234567890.12m,
			});

			invoice.CashPayments.Add(new RDCashPayment()
			{
				CashPaymentAmount = Math.Round(28.0000m, 2),
			});

			invoice.CheckPayments.Add(new RDCheckPayment()
			{
				CheckPaymentAmount = Math.Round(7.0000m, 2),
			});

			invoice.CreditPayments.Add(new RDCreditPayment()
			{
				CreditCardPaymentAmount = Math.Round(14.0000m, 2),
			});

			invoice.CreditPayments.Add(new RDCreditPayment()
			{
				CreditCardPaymentAmount = Math.Round(7.0000m, 2),
			});

			// Set after every line is added so all lines count: 400 + 100 + 900 + 1000000000 + 1 +
			// 1234567890.12 = 2234569291.12.
			invoice.Total = invoice.InvoiceDetails.Sum(id => id.total);
			return invoice;
		}
	}
}
