/*
 * Rebuilds a set of SQL Server reporting views over Invoice, InvoiceDetail, InvoicePayment and
 * their lookups, drops vwYahooProducts without recreating it, and then refreshes the metadata of
 * every view that is not schema-bound. All the work is one script string handed to
 * ScriptHelper.RunScript. Each view is dropped if sys.views lists it and then created again, so
 * the migration can run whether or not the views already exist.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
	/// <summary>
	/// Down is empty, so rolling back keeps the rebuilt views and does not restore vwYahooProducts.
	/// </summary>
	[Migration(2020, 2, 11, 11, 45, 2)]
	public class UpdateViewsUsingInvoiceTransactionB : Migration
	{
		/// <summary>
		/// Most views reduce a timestamp to its day with cast(convert(char(8), d, 112) as
		/// datetime). Style 112 gives the yyyymmdd digits, so a payment posted mid-afternoon groups
		/// under midnight of that day. RptIxmezoKPI does the same with DATEADD(dd, DATEDIFF(dd, 0,
		/// d), 0), counting whole days from day zero and adding them back. RptPaymentMethodSummary
		/// unions two halves: non-credit-card methods are labelled with the OtherPaymentType
		/// description and credit cards (method 4) with a card abbreviation, and UNION also drops
		/// duplicate rows.
		/// </summary>
		public override void Up()
		{
		
			// GO lines split the script into batches because CREATE VIEW must start its own batch.
			// In RptSaleByVendorDate, the X CTE prices each invoice line at cost times qty, with a
			// null cost counted as 0. Its daysAgo is DATEDIFF from now to the fulfilled date, so a
			// sale three days back shows -3. Its left joins keep lines without a product under a
			// null vendor, whereas vwRptSaleByVendorDate joins Product directly and drops them.
			// RptSaleByEmployeeVendorDate counts a line's full total once per commission row.
			// CashInvoice keeps only posted method-1 payments whose positive amount equals the
			// invoice total.
			string sql = " " +

@"

IF EXISTS(select 1 from sys.views where name = 'RptCCMethodSummary' and type='v')
	DROP VIEW RptCCMethodSummary
GO
CREATE VIEW [dbo].[RptCCMethodSummary]
AS
select SUM(amount) as amount, COUNT(ip.id) as [count],
    cast(convert(char(8),ip.postedDate,112) as datetime) pmtDate,
    IP.[type], IP.creditCardType,
                    case IP.creditCardType 
	                    when 1 then 'MasterCard'
                        when 2 then 'Visa' 
	                    when 3 then 'American Express'
	                    when 4 then 'Discover Card'
	                    when 5 then 'Diners Card'
                    END  as CCType
                    from InvoicePayment IP
                 
                    join Invoice I on IP.invoiceId = I.id
                    where IP.posted = 1 and IP.method = 4
                    group by cast(convert(char(8),IP.postedDate,112) as datetime), 
                    IP.type, IP.method,  IP.creditCardType

					GO
IF EXISTS(select 1 from sys.views where name = 'RptSaleByVendorDate' and type='v')
   DROP VIEW RptSaleByVendorDate
GO
CREATE view [dbo].[RptSaleByVendorDate]
AS
WITH X(InvoiceDetailId, COGS)
AS 
(
	SELECT id.id, ISNULL(SUM(isnull(p.cost,0) * id.qty),0) COGS
	FROM   Product p
	JOIN   InvoiceDetail id on id.productId = p.id
    JOIN   Invoice i on i.id = id.invoiceId
	WHERE  i.state = 30 and i.fulfilledDate is not null
	GROUP  BY id.id
)
select  cast(convert(char(8),iv.fulfilledDate,112) as datetime) as saleDate, pv.name as vendorName, sum(i.total) as total, SUM(x.COGS) as COGS,
		datediff(D,GETDATE(),iv.fulfilledDate) as daysAgo
from   [invoiceDetail] i
 
join   [Invoice] iv on i.invoiceId = iv.id
left outer join   product p on p.id = i.productId
left outer join   ProductVendor pv on pv.id = p.vendor
left outer join X on X.InvoiceDetailId = i.id
where   
   iv.state = 30
group by pv.name,  cast(convert(char(8),iv.fulfilledDate,112) as datetime), datediff(D,GETDATE(),iv.fulfilledDate)
GO
IF EXISTS(select 1 from sys.views where name = 'vwRptSaleByVendorDate' and type='v')
   DROP VIEW [vwRptSaleByVendorDate]
GO
CREATE view [dbo].[vwRptSaleByVendorDate]
AS
select pv.name as vendorName, sum(i.total) as total, cast(convert(char(8),inv.fulfilledDate,112) as datetime) as saleDate
from   [invoiceDetail] i
join   invoice inv on inv.id = i.invoiceId
join   product p on p.id = i.productId
left outer join productVendor pv on p.vendor = pv.id
where   inv.state = 30 and inv.fulfilledDate is not null
group by pv.name,    cast(convert(char(8),inv.fulfilledDate,112) as datetime)
 GO
IF EXISTS(select 1 from sys.views where name = 'RptSaleByEmployeeVendorDate' and type='v')
DROP VIEW RptSaleByEmployeeVendorDate
GO
CREATE VIEW [dbo].[RptSaleByEmployeeVendorDate]
AS
select u.name,  cast(convert(char(8),iv.fulfilledDate,112) as datetime) as dt,SUM(id.total) as total, pv.name as vendorName
from InvoiceDetailCommission idc
join InvoiceDetail   id on idc.invoiceDetailId = id.id
 
join Invoice iv on iv.id = id.invoiceId
join [User] u on u.id = idc.commissionUser
left outer join Product p on p.id = id.productId
left outer join ProductVendor pv on pv.id = p.vendor
where     iv.state = 30 and iv.fulfilledDate is not null
group by   cast(convert(char(8),iv.fulfilledDate,112) as datetime),u.Name, pv.name
GO
IF EXISTS(select 1 from sys.views where name = 'CashInvoice' and type='v')
   DROP VIEW CashInvoice
GO
CREATE view [dbo].[CashInvoice]
AS
SELECT I.id, IP.modifiedTime, I.Subtotal, I.Tax, I.Total, C.fullName,
I.invoiceNumber, I.fulfilledDate, I.gid, IP.amount as CashPaymentAmount, 
IP.type as PaymentType, IP.postedDate as PaymentPostedDate, P.gid as PurgatoryGid,
P.amount as PurgatoryAmount
from InvoicePayment IP
INNER JOIN Invoice I ON I.id = IP.invoiceId
LEFT OUTER JOIN Purgatory P ON P.gid = I.gid
LEFT OUTER JOIN Customer C ON C.id = I.customer
Where IP.posted = 1 
AND IP.method = 1
AND IP.amount > 0 AND ( IP.amount = I.Total )
GO
IF EXISTS(select 1 from sys.views where name = 'RptPaymentMethodSummary' and type='v')
   DROP VIEW RptPaymentMethodSummary
GO
CREATE VIEW [dbo].[RptPaymentMethodSummary]
AS
 
select	 cast(convert(char(8),ip.postedDate,112) as datetime) pmtDate,ip.type,
CASE ip.method
   WHEN 1 THEN 'Cash'
   WHEN 2 THEN 'Check'
   WHEN 3 THEN 'Debit Card'
   WHEN 4 THEN 'Credit Card'
   WHEN 5 THEN 'Gift Certificate'
   WHEN 6 THEN 'Other'
END  as Method, 
opt.description as methodType,  sum(amount)  as total, COUNT(*) as cnt
from	InvoicePayment ip
join    Invoice i on ip.invoiceId = i.id
left outer join OtherPaymentType opt on opt.id = ip.otherType
where   ip.posted = 1 and method <> 4
group by cast(convert(char(8),ip.postedDate,112) as datetime),ip.type,ip.method, opt.description, cast (ip.creditCardType  as varchar(100))
union
select	cast(convert(char(8),ip.postedDate,112) as datetime) pmtDate,ip.type,
CASE ip.method
   WHEN 1 THEN 'Cash'
   WHEN 2 THEN 'Check'
   WHEN 3 THEN 'Debit Card'
   WHEN 4 THEN 'Credit Card'
   WHEN 5 THEN 'Gift Certificate'
   WHEN 6 THEN 'Other'
END  as Method, 
case ip.creditCardType 
	when 1 then 'MC'
    when 2 then 'VISA' 
	when 3 then 'AMEX'
	when 4 then 'DISC'
	when 5 then 'DINERS'
	
END  as MethodType,
	   sum(amount) as total, COUNT(*) as cnt
from	InvoicePayment ip
join    Invoice i on ip.invoiceId = i.id
left outer join OtherPaymentType opt on opt.id = ip.otherType
where   ip.posted = 1 and method = 4
group by cast(convert(char(8),ip.postedDate,112) as datetime), ip.type, ip.method,  ip.creditCardType

GO
IF EXISTS(select 1 from sys.views where name = 'RptIxmezoKPI' and type='v')
  DROP VIEW RptIxmezoKPI
GO
CREATE VIEW [dbo].[RptIxmezoKPI]
                    AS
                    select DATEADD(dd,(DATEDIFF(dd,0,i.fulfilledDate)),0) as fulfilledDate, 
                    dbo.getKPISection(product.styleNumber) as name, sum(id.total) as total, sum(id.qty) as qty, 
                    idc.commissionUser as soldBy
                    from   invoiceDetail id
                    join   Invoice i on id.invoiceId = i.id
                    join   InvoiceDetailCommission idc on id.id = idc.invoiceDetailId
                    join   Product	 on id.productId = Product.id
                    join   ProductVendor  v on v.id = product.vendor
                    where  i.fulfilledDate is not null
                    and    i.state = 30
                    and    i.fulfilledDate is not null
                    and    v.code = 'PAN'

                    GROUP BY DATEADD(dd,(DATEDIFF(dd,0,i.fulfilledDate)),0), dbo.getKPISection(product.styleNumber), idc.commissionUser

GO

IF EXISTS(select 1 from sys.views where name = 'vwYahooProducts' and type='v')
   drop view vwYahooProducts
GO 
SET NOCOUNT ON
DECLARE @SQL varchar(max) = ''
SELECT @SQL = @SQL + 'print ''Refreshing --> ' + name + '''
EXEC sp_refreshview ' + name + ';
'
 from sys.views where OBJECTPROPERTY(object_id, 'IsSchemaBound') = 0

EXEC(@SQL); 
GO

   
";
			
			// The closing block of the script builds one sp_refreshview call for each view not
			// bound to its schema and runs them with EXEC, so each view's stored column metadata
			// matches its current underlying tables.
			ScriptHelper.RunScript(Database, sql);
		}

		public override void Down()
		{
		}
	}
}
