using Galtefen.JSMS.Business.Database.Helpers;
using Galtefen.Charm.Common;
using System.Linq;
using Galtefen.Charm.Objects;
using Galtefen.JSMS.Business.Database;
using DevExpress.Xpo;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
		 [Migration(2021, 3, 30, 08, 11,01)]
	public class Mar_RolledUpDailySales : Migration
	{

		public override void Down()
		{
		}

		public override void Up()
		{


			// GO is not T-SQL, so this script must run as separate batches split at each GO.
			// CREATE VIEW and CREATE TRIGGER must each start their own batch. The view uses
			// SCHEMABINDING with dbo-qualified names, COUNT_BIG(*) and ISNULL inside each SUM,
			// because SQL Server requires all three before it will let the view take the clustered
			// index. Grouping by the date part leaves one row per day, which keeps the unique
			// clustered index on reportDate valid. Only invoices in state 30 with a fulfilledDate
			// and widgetType 1 or 110 are counted. The trigger's MERGE rebuilds every day from the
			// view on any insert, update or delete of an invoice, not just the days touched. Days
			// that no longer have qualifying sales are deleted from the table. NOEXPAND makes the
			// MERGE read the stored index for the sums instead of re-aggregating the base tables. The last
			// MERGE fills the table once, since the trigger only covers later invoice changes.
			string script = @"
if exists(select 1 from sys.views where name='RolledUpDailySalesView' and type='v')
drop view RolledUpDailySalesView;
GO
CREATE VIEW RolledUpDailySalesView   WITH SCHEMABINDING
AS
select  cast(invoice.fulfilledDate as date) as reportDate,  
					SUM(ISNULL(invoiceDetail.Total,0)) totalSales,
				   sum(ISNULL(invoiceDetail.Total,0) + isnull(invoiceDetail.taxAmount,0) + isnull(invoiceDetail.SecondaryTaxAmount,0)) as totalSalesWIthTax, 
				   SUM(ISNULL(invoiceDetail.qty,0)) totalUnits,
				   COUNT_BIG(*) AS totalTransactions,
				   SUM(ISNULL(invoiceDEtail.TaxAmount,0)) AS totalTax1,
				   SUM(ISNULL(invoiceDEtail.SecondaryTaxAmount,0)) AS totalTax2 

from dbo.invoiceDetail 
join dbo.invoice on invoice.id = invoiceDetail.invoiceid
where  invoice.state = 30 and invoice.fulfilledDate is not NULL
AND( widgetType = 1 OR widgetType = 110)
group by  cast(fulfilledDate as date)
 
GO
CREATE UNIQUE CLUSTERED INDEX CI_RolledUpDailySalesView ON RolledUpDailySalesView( ReportDate)

 IF OBJECT_ID('dbo.RolledUpDailySales', 'U') IS NOT NULL
  DROP TABLE dbo.RolledUpDailySales;
  GO
 
GO

CREATE TABLE RolledUpDailySales  (
	id INT NOT NULL PRIMARY KEY IDENTITY,
	reportDate DATE NOT NULL,
	totalSales   MONEY NOT NULL DEFAULT(0),
	totalSalesWithTax MONEY NOT NULL DEFAULT(0),
	totalTax1  MONEY NOT NULL DEFAULT(0),
	totalTax2 MONEY NOT NULL DEFAULT(0),
	totalTransactions INT NOT NULL DEFAULT(0),
	totalUnits INT NOT NULL DEFAULT(0),
	version INT NOT NULL DEFAULT(0)
);

CREATE UNIQUE INDEX UQ_RolledUpDailySales ON dbo.RolledUpDailySales(reportDate)


GO
IF EXISTS (SELECT * FROM sys.objects WHERE [name] = N'TG_Invoice_RolledUpDailySales' AND [type] = 'TR')
    DROP TRIGGER [dbo].TG_Invoice_RolledUpDailySales
GO
CREATE TRIGGER TG_Invoice_RolledUpDailySales
ON Invoice
AFTER UPDATE, DELETE, INSERT
AS
BEGIN

	MERGE
		RolledUpDailySales AS TARGET
		
		USING (
		SELECT v.reportDate, v.totalSales, v.totalSalesWIthTax, v.totalUnits, v.totalTax1, v.totalTax2,
			(SELECT COUNT(DISTINCT invoice.id) FROM dbo.invoiceDetail
			join dbo.invoice on invoice.id = invoiceDetail.invoiceid
			where invoice.state = 30 and invoice.fulfilledDate is not NULL
			AND( widgetType = 1 OR widgetType = 110)
			AND cast(invoice.fulfilledDate as date) = v.reportDate) AS totalTransactions
		FROM dbo.RolledUpDailySalesView AS v WITH (NOEXPAND) ) AS SOURCE 
	 
	ON		TARGET.reportDate = SOURCE.reportDate
	WHEN MATCHED
	 AND (TARGET.totalSales <> SOURCE.totalSales
	   OR TARGET.totalSalesWithTax <> SOURCE.totalSalesWIthTax
	   OR TARGET.totalTax1 <> SOURCE.totalTax1
	   OR TARGET.totalTax2 <> SOURCE.totalTax2
	   OR TARGET.totalTransactions <> SOURCE.totalTransactions
	   OR TARGET.totalUnits <> SOURCE.totalUnits)
	   THEN
	   UPDATE SET TARGET.totalSales = SOURCE.totalSALES,
	     TARGET.totalSalesWIthTax = SOURCE.totalSalesWIthTAX,
		 TARGET.totalTax1 = SOURCE.totalTax1,
		 TARGET.totalTax2 = SOURCE.totaltax2,
		 TARGET.totalTransactions = SOURCE.totalTransactions,
		 TARGET.totalUnits = SOURCE.totalunits

	WHEN NOT MATCHED BY TARGET
		THEN INSERT(reportDate, totalSales, totalSalesWithTax, totalTax1, totalTax2, totalTransactions, totalUnits)
		VALUES(source.reportDate, source.totalSales, source.totalSalesWIthTax, source.totaltax1, source.totaltax2, source.totalTransactions, source.totalUnits)
	 WHEN NOT MATCHED BY SOURCE 
	 THEN DELETE;
	 ;

END

GO
MERGE
		RolledUpDailySales AS TARGET
		
		USING (
		SELECT v.reportDate, v.totalSales, v.totalSalesWIthTax, v.totalUnits, v.totalTax1, v.totalTax2,
			(SELECT COUNT(DISTINCT invoice.id) FROM dbo.invoiceDetail
			join dbo.invoice on invoice.id = invoiceDetail.invoiceid
			where invoice.state = 30 and invoice.fulfilledDate is not NULL
			AND( widgetType = 1 OR widgetType = 110)
			AND cast(invoice.fulfilledDate as date) = v.reportDate) AS totalTransactions
		FROM dbo.RolledUpDailySalesView AS v WITH (NOEXPAND) ) AS SOURCE 
	 
	ON		TARGET.reportDate = SOURCE.reportDate
	WHEN MATCHED
	 AND (TARGET.totalSales <> SOURCE.totalSales
	   OR TARGET.totalSalesWithTax <> SOURCE.totalSalesWIthTax
	   OR TARGET.totalTax1 <> SOURCE.totalTax1
	   OR TARGET.totalTax2 <> SOURCE.totalTax2
	   OR TARGET.totalTransactions <> SOURCE.totalTransactions
	   OR TARGET.totalUnits <> SOURCE.totalUnits)
	   THEN
	   UPDATE SET TARGET.totalSales = SOURCE.totalSALES,
	     TARGET.totalSalesWIthTax = SOURCE.totalSalesWIthTAX,
		 TARGET.totalTax1 = SOURCE.totalTax1,
		 TARGET.totalTax2 = SOURCE.totaltax2,
		 TARGET.totalTransactions = SOURCE.totalTransactions,
		 TARGET.totalUnits = SOURCE.totalunits

	WHEN NOT MATCHED BY TARGET
		THEN INSERT(reportDate, totalSales, totalSalesWithTax, totalTax1, totalTax2, totalTransactions, totalUnits)
		VALUES(source.reportDate, source.totalSales, source.totalSalesWIthTax, source.totaltax1, source.totaltax2, source.totalTransactions, source.totalUnits)
	 WHEN NOT MATCHED BY SOURCE THEN DELETE;
GO


";
			// Runs the whole script against the migration's database connection.
			ScriptHelper.RunScript(Database, script);
		}

		public Mar_RolledUpDailySales()
		{
		}
	}
}
