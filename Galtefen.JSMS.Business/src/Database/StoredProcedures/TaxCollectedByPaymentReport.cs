/*
 * Installs spTaxCollectedByPaymentReport, which splits each invoice's tax across its posted
 * payments for invoices fulfilled within a date range.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;


namespace Galtefen.JSMS.Business.Database.StoredProcedures
{
    [Migration(2017, 2, 8, 20, 58, 0)]
    public class TaxCollectedByPaymentReport:Migrator.Framework.Migration
    {
        /// <summary>
        /// For each posted payment, pct is its amount divided by the invoice total from
        /// viewRASInvoice, or 0 when that total is 0; the CTE column list renames pctOfInvoicePaid
        /// to pct. Tax and secondary tax, with null read as 0, are each multiplied by pct and
        /// rounded to cents, and the subtotal is the amount minus both. For example, total 100, tax
        /// 8 and payment 25 give pct 0.25, tax 2.00 and subtotal 23.00. Shares are rounded per
        /// payment, so three equal payments on tax 1.00 get 0.33 each. A null processor transaction
        /// id becomes an empty string.
        /// </summary>
        private string createScript = @"

IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spTaxCollectedByPaymentReport')
DROP PROCEDURE spTaxCollectedByPaymentReport

GO

create proc spTaxCollectedByPaymentReport (
	@startDate date,
	@endDate date)
AS
 
 with invoicePayments(invoiceId, paymentNumber, paymentTransactionId, method, otherType, pct, amount) AS (
 
 select invoice.id,  ROW_NUMBER() OVER (PARTITION BY I.id ORDER BY I.ID) as paymentNumber,
		isnull(ip.ccpProcessorTransactionId,'') PaymentTransactionId,
	    ip.method, ip.otherType,  CASE WHEN i.total <> 0  THEN  ip.amount / i.total else 0 end  as pctOfInvoicePaid, ip.amount
 from   invoicePayment ip
 join   viewRASInvoice i on i.id = ip.invoiceId
 join   invoice on invoice.id = i.id
 where  ip.posted = 1
  and cast(invoice.fulfilledDate as date) >= @startDate
 and cast(invoice.fulfilledDAte as date) <= @endDate

 
 ),
 everything(invoiceId, fulfilledDate, invoiceNumber,invoiceReferenceNumber, paymentTransactionId, paymentNumber, paymentMethod, otherPaymentType, paymentPct, paymentAmount, paymentSubTotal, paymentTax, paymentSecondaryTax, paymentTotal) AS (
 select invoice.id, invoice.fulfilledDate, invoice.invoiceNumber, invoice.invoiceReferenceNumber,
		invoicePayments.paymentTransactionId,
		invoicePayments.paymentNumber, invoicePayments.method, invoicePayments.otherType ,invoicePayments.pct, invoicePayments.amount,
		invoicePayments.amount  - round(invoice.tax * invoicePayments.pct,2) - round(isnull(invoice.SecondaryTaxTotal,0) * invoicePayments.pct,2) as pmt_subtotal, 
		round(invoice.tax * invoicePayments.pct,2) as pmt_tax,
		round(isnull(invoice.SecondaryTaxTotal,0) * invoicePayments.pct,2) as pmt_secondaryTax,
		invoicePayments.amount
 from   invoicePayments
 join   invoice on invoice.id = invoicePayments.invoiceId
 
 )
 Select everything.*, opt.description from everything
 left outer join otherPaymentTYpe opt on opt.id = everything.otherPaymentType
 order by fulfilledDate, invoiceNumber
 
";
        public override void Up()
        {
            ScriptHelper.RunScript(Database, createScript);
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }

    }
}
