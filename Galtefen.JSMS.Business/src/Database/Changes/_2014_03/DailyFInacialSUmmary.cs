/*
 * Redefines spGetDailyFinancialSummary, which returns rows per day for a date range. Posted
 * payments are grouped by day, method and, only for method 6, the other-payment type, which is
 * then joined to OtherPaymentType for its description. Four summary rows per day follow, each with
 * method -1 and a negative otherPaymentType: -1 sales, -2 tax, -3 payments and -4 gift card
 * activations.
 */
using System.Linq;
using Migrator.Framework;
using Galtefen.Charm.Objects;


namespace Galtefen.JSMS.Business.Database.Changes._2014_03
{
    [Migration(2014, 3, 7, 8, 7, 0)]
    public class DailyFInacialSUmmary : Migration
    {
        public override void Up()
        {
            // ALTER fails unless the procedure already exists. Both range ends are cast to date
            // and compared inclusively, so equal start and end return that single day. Payment
            // rows use the posted day, while sales, tax and activations use the fulfilled day of
            // invoices in state 30; sales count detail widgetType 1 and activations widgetType
            // 100. Methods other than 6 get otherPaymentType 0 and a NULL description, since the
            // join also requires method 6. UNION drops duplicate rows, and idTemp is always 0.
            this.Database.ExecuteNonQuery(@"

ALTER PROC spGetDailyFinancialSummary  (
	@startDate date,
	@endDate   date
 ) AS
 
SELECT X.*,opt.description, 0 as idTemp FROM (
select  cast(invoicePayment.postedDate as date) as date,
		invoicePayment.method,case when invoicePayment.method = 6 then
 invoicePayment.otherType else 0 end as otherPaymentType,
		count(*) numPayments,
		sum(invoicePayment.amount) total
from	invoicePayment
where posted=1 and (cast(postedDate as date) >= @startDate and cast(postedDate as date) <= @endDate)
group by cast(invoicePayment.postedDate as date),method,case when invoicePayment.method = 6 then invoicePayment.otherType else 0 end ) X
left outer join OtherPaymentType opt on x.otherPaymentType = opt.id and x.method = 6
UNION
select cast(FulfilledDate as date) as [date], -1 as method, -1 as otherPaymentType, 0 as numPayments,sum(idc.total) as total, 'Total Sales' as description, 0 as idTemp
from InvoiceDetail idc
join Invoice on idc.invoiceId = invoice.id
where Invoice.State = 30 and (cast(fulfilledDate as date) >= @startDate and cast(fulfilleddate as date)<=@endDate) and idc.widgetType = 1
group by cast(FulfilledDate as date )
UNION
select cast(FulfilledDate as date) as [date], -1 as method, -2 as otherPaymentType, 0 as numPayments,sum(tax) as total, 'Total Tax' as description, 0 as idTemp
from Invoice
where Invoice.State = 30 and (cast(fulfilledDate as date) >= @startDate and cast(fulfilleddate as date)<=@endDate)
group by cast(FulfilledDate as date )
UNION
select cast(postedDate as date) as [date], -1 as method, -3 as otherPaymentType, 0 as numPayments, sum(amount) as total, 'Total Payments' as description, 0 as idTemp
from InvoicePayment
where posted=1 and (cast(postedDate as date) >= @startDate and cast(postedDate as date) <= @endDate)
group by cast(postedDate as date )
UNION
select cast(FulfilledDate as date) as [date], -1 as method, -4 as otherPaymentType, 0 as numPayments,sum(idc.total) as total, 'Gift Card Activations' as description, 0 as idTemp
from InvoiceDetail idc
join Invoice on idc.invoiceId = invoice.id
where Invoice.State = 30 and (cast(fulfilledDate as date) >= @startDate and cast(fulfilleddate as date)<=@endDate) and idc.widgetType = 100
group by cast(FulfilledDate as date )

 
  ");
        }

        public override void Down()
        {
        }

    }

}
