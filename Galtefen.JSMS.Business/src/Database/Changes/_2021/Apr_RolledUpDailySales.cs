/*
 * Builds a per-day sales rollup in SQL Server. Two schema-bound indexed views total fulfilled
 * invoices and their detail lines by day, and RolledUpDailySalesView joins the two. The
 * RolledUpDailySales table keeps a stored copy of that view, with one row per reportDate. A
 * trigger on Invoice merges the whole view back into the table after every insert, update or
 * delete, and the Maint_RolledUpDailySales procedure, called from Maint_Main, fills in every
 * calendar day from the earliest fulfilledDate to today. Up runs the script once and then
 * registers the table with the replication helper; Down makes no change.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.JSMS.Business.Database.Helpers;
using System.Linq;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
    /// <summary>
    /// Drops and recreates every object in the daily sales rollup. Each view, the trigger, the
    /// table and the procedure is dropped first if it exists, so running the script against a
    /// database that already has them replaces them instead of failing on a name clash.
    /// </summary>
    [Migration(2021,04,3,20,11,1)]
    public class Apr_RolledUpDailySales : Migrator.Framework.Migration
    {
        /// <summary>
        /// Left empty, so rolling this migration back removes none of the views, the table, the
        /// trigger or the procedure that Up creates.
        /// </summary>
        public override void Down()
        {
            
        }

        /// <summary>
        /// Besides the trigger, the script creates Maint_RolledUpDailySales. It takes the earliest
        /// fulfilledDate of any invoice, whatever its state, and merges one row for each
        /// dbo.calendar date from then through today, using zeros where the view has no row. It
        /// does nothing when no invoice has a fulfilledDate. For example, if the first sale was
        /// three days ago and calendar holds each day, the table ends with four rows, and any day
        /// without sales is all zeros. Maint_Main now runs it between Maint_UltraTruncate and
        /// Maint_IndexOptimize, and the script also runs it once directly.
        /// </summary>
        public override void Up()
        {
            // The script is split by GO because CREATE VIEW, CREATE TRIGGER and CREATE PROC must
            // each start a batch. Only invoices with state 30 and a non-null fulfilledDate count,
            // grouped by the date part of fulfilledDate. Detail lines with widgetType 1 or 110 go
            // to the sales columns, and all other lines go to the other-items columns. For
            // example, a widgetType 110 line with Total 12.346 and qty 2 adds 12.35 to
            // salesSubTotal and 2 to salesUnits. A widgetType 5 line with Total 3.10 and qty 1
            // adds 3.10 to otherItemsSubTotal and 1 to otherItemsUnits.
            var sql = @"
if exists(select 1 from sys.views where name='RolledUpDailySalesView' and type='v')
drop view RolledUpDailySalesView;
IF exists(select 1 from sys.views where name='viewRolledUpReportableInvoiceDetails' and type='v')
drop view viewRolledUpReportableInvoiceDetails;
if exists(select 1 from sys.views where name='viewRolledUpReportableInvoices' and type='v')
drop view viewRolledUpReportableInvoices;
IF EXISTS (SELECT * FROM sys.objects WHERE [name] = N'TG_Invoice_RolledUpDailySales' AND [type] = 'TR')
DROP TRIGGER [dbo].TG_Invoice_RolledUpDailySales
IF OBJECT_ID('dbo.RolledUpDailySales', 'U') IS NOT NULL 
DROP TABLE dbo.RolledUpDailySales; 
IF EXISTS (SELECT * FROM sys.objects WHERE [name] = N'TG_Invoice_RolledUpDailySales' AND [type] = 'TR')
DROP TRIGGER [dbo].TG_Invoice_RolledUpDailySales
GO
CREATE view viewRolledUpReportableInvoiceDetails WITH SCHEMABINDING
    AS
select cast(fulfilledDate as date) as reportDate,
                   sum(iif(invoiceDetail.widgetType in (1,110),
                      isnull(ROUND(invoiceDetail.Total,2),0),
                      0)) salesSubTotal,

                   sum(IIF(invoiceDetail.widgetType in (1,110),
                       isnull(invoiceDetail.qty,0),0)) salesUnits,
                -----
                   sum(iif(invoiceDetail.widgetType in (1,110),
                       0,
                       isnull(ROUND(invoiceDetail.Total,2),0)
                      )) otherItemsSubTotal,

                   sum(IIF(invoiceDetail.widgetType in (1,110),0,
                       isnull(invoiceDetail.qty,0))) otherItemsUnits,

       COUNT_BIG(*) as LineItemCount
from dbo.invoiceDetail
join dbo.invoice on invoice.id = invoiceDetail.invoiceid
where  invoice.state = 30 and invoice.fulfilledDate is not null
group by cast(fulfilledDate as date)
GO
CREATE UNIQUE CLUSTERED INDEX CI_RolledUpReportableDetails ON dbo.viewRolledUpReportableInvoiceDetails(reportDate) 
GO
if exists(select 1 from sys.views where name='viewRolledUpReportableInvoices' and type='v')
drop view viewRolledUpReportableInvoices;
GO
CREATE view viewRolledUpReportableInvoices WITH SCHEMABINDING
AS
select cast(fulfilledDate as date) as reportDate, sum(ISNULL(ROUND(subTotal,2),0)) as subTotal, sum(ISNULL(ROUND(total,2),0)) as total, 
		SUM(isnull(ROUND(tax,2),0)) as tax,
       sum(isnull(SecondaryTaxTotal,0)) as tax2,
       count_BIG(*) as tickets
from dbo.invoice where invoice.state = 30 and invoice.fulfilledDate is not null
group by cast(fulfilledDate as date)
GO
CREATE UNIQUE CLUSTERED INDEX CI_RolledUpReportableInvoices ON dbo.viewRolledUpReportableInvoices(reportDate);
GO
CREATE VIEW  RolledUpDailySalesView WITH SCHEMABINDING
AS
 select vs.reportDate, tvRI.salesSubTotal, tvRI.otherItemsSubTotal, tvRI.salesUnits AS salesUnits, tvri.otherItemsUnits otherUnits,
 vs.tax AS taxTotal, vs.tax2 AS tax2Total, vs.total as transactionTotal,
       vs.tickets as salesTransactions, 0 as otherTransactions
from dbo.viewRolledUpReportableInvoices (NOEXPAND) vs
join dbo.viewRolledUpReportableInvoiceDetails (NOEXPAND) tvRI on vs.reportDate = tvRI.reportDate
 
GO 
CREATE TABLE RolledUpDailySales  (
	id INT NOT NULL PRIMARY KEY IDENTITY,
	
	reportDate DATE NOT NULL,
	salesSubTotal DECIMAL(18,4) NOT NULL DEFAULT(0),
	otherItemsSubTotal DECIMAL(18,4) NOT NULL DEFAULT(0),
	salesUnits INT NOT NULL DEFAULT(0),
	otherUnits INT NOT NULL DEFAULT(0),
	taxTotal DECIMAL(18,4) NOT NULL DEFAULT(0),
	tax2Total DECIMAL(18,4) NOT NULL DEFAULT(0),
	transactionTotal DECIMAL(18, 4) NOT NULL DEFAULT(0),

	
	salesTransactions INT NOT NULL DEFAULT(0),
	otherTransactions INT NOT NULL DEFAULT(0),
	lastUpdateStoreTime DATETIME NOT NULL DEFAULT(GETDATE()),
	
	version INT NOT NULL DEFAULT(0)
);

CREATE UNIQUE INDEX UQ_RolledUpDailySales ON dbo.RolledUpDailySales(reportDate)

GO
CREATE TRIGGER TG_Invoice_RolledUpDailySales
ON Invoice
AFTER UPDATE, DELETE, INSERT
AS
BEGIN

	MERGE
		dbo.RolledUpDailySales AS TARGET
		
		USING (
		SELECT * FROM dbo.RolledUpDailySalesView ) AS SOURCE 
	 
	ON		TARGET.reportDate = SOURCE.reportDate
	WHEN MATCHED
	 AND (TARGET.salesSubTotal <> SOURCE.salesSubTotal
	   OR TARGET.otherItemsSubTotal <> SOURCE.otherItemsSubTotal
	   OR TARGET.taxTotal <> SOURCE.taxTotal
	   OR TARGET.tax2Total <> SOURCE.tax2Total
	   OR TARGET.transactionTotal <> SOURCE.transactionTotal
	   OR TARGET.salesUnits <> SOURCE.salesUnits
	   OR TARGET.otherUnits <> SOURCE.otherUnits
	   OR TARGET.salesTransactions <> SOURCE.salesTransactions
	   OR TARGET.otherTransactions <> SOURCE.otherTransactions)
	   THEN
	   UPDATE SET TARGET.salesSubTotal = SOURCE.salesSubTotal,
	     TARGET.otherItemsSubTotal = SOURCE.otherItemsSubTotal,
		 TARGET.taxTotal = SOURCE.taxTotal,
		 TARGET.tax2Total = SOURCE.tax2Total,
		 TARGET.transactionTotal = SOURCE.transactionTotal,
		 TARGET.salesUnits = SOURCE.salesUnits,
		 TARGET.otherUnits = SOURCE.otherUnits,
		 TARGET.salesTransactions = SOURCE.salesTransactions,
		 TARGET.otherTransactions = SOURCE.otherTransactions,
		 TARGET.lastUpdateStoreTime = GETDATE()
		 

	WHEN NOT MATCHED BY TARGET
		THEN INSERT(reportDate, salesSubTotal, otherItemsSubTotal, taxTotal, tax2Total, transactionTotal, salesUnits, otherUnits, salesTransactions,otherTransactions)
		VALUES(source.reportDate, source.salesSubTotal, source.otherItemsSubTotal, source.taxTotal, source.tax2Total, source.transactionTotal, source.salesUnits, source.otherUnits, source.salesTransactions, source.otherTransactions)
	 WHEN NOT MATCHED BY SOURCE 
		
	 THEN UPDATE 
	 SET TARGET.salesSubTotal = 0,
	     TARGET.otherItemsSubTotal =  0,
		 TARGET.taxTotal =  0,
		 TARGET.tax2Total =  0,
		 TARGET.transactionTotal =  0,
		 TARGET.salesUnits =  0,
		 TARGET.otherUnits =  0,
		 TARGET.salesTransactions =  0,
		 TARGET.otherTransactions = 0,
		 TARGET.lastUpdateStoreTime = GETDATE()
	 ;

END

GO 

MERGE dbo.RolledUpDailySales AS TARGET
		
		USING (
		SELECT * FROM dbo.RolledUpDailySalesView ) AS SOURCE 
	 
	ON		TARGET.reportDate = SOURCE.reportDate
	WHEN MATCHED
	 AND (TARGET.salesSubTotal <> SOURCE.salesSubTotal
	   OR TARGET.otherItemsSubTotal <> SOURCE.otherItemsSubTotal
	   OR TARGET.taxTotal <> SOURCE.taxTotal
	   OR TARGET.tax2Total <> SOURCE.tax2Total
	   OR TARGET.transactionTotal <> SOURCE.transactionTotal
	   OR TARGET.salesUnits <> SOURCE.salesUnits
	   OR TARGET.otherUnits <> SOURCE.otherUnits
	   OR TARGET.salesTransactions <> SOURCE.salesTransactions
	   OR TARGET.otherTransactions <> SOURCE.otherTransactions)
	   THEN
	   UPDATE SET TARGET.salesSubTotal = SOURCE.salesSubTotal,
	     TARGET.otherItemsSubTotal = SOURCE.otherItemsSubTotal,
		 TARGET.taxTotal = SOURCE.taxTotal,
		 TARGET.tax2Total = SOURCE.tax2Total,
		 TARGET.transactionTotal = SOURCE.transactionTotal,
		 TARGET.salesUnits = SOURCE.salesUnits,
		 TARGET.otherUnits = SOURCE.otherUnits,
		 TARGET.salesTransactions = SOURCE.salesTransactions,
		 TARGET.otherTransactions = SOURCE.otherTransactions
		 

	WHEN NOT MATCHED BY TARGET
		THEN INSERT(reportDate, salesSubTotal, otherItemsSubTotal, taxTotal, tax2Total, transactionTotal, salesUnits, otherUnits, salesTransactions,otherTransactions)
		VALUES(source.reportDate, source.salesSubTotal, source.otherItemsSubTotal, source.taxTotal, source.tax2Total, source.transactionTotal, source.salesUnits, source.otherUnits, source.salesTransactions, source.otherTransactions)
	 WHEN NOT MATCHED BY SOURCE 
	 THEN DELETE;
	 ;
GO
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'Maint_RolledUpDailySales')
DROP PROCEDURE Maint_RolledUpDailySales
GO

create proc Maint_RolledUpDailySales 
                AS
            DECLARE @firstSaleDate date = (select min(fulfilledDate) from invoice)
            IF (@firstSaleDate is not null)  
            BEGIN
                MERGE RolledUpDailySales AS TARGET
                USING (
                    select c.date as reportDate, 
					ISNULL(v.salesSubTotal,0) as salesSubTotal,
					ISNULL(v.otherItemsSubTotal,0) as otherItemsSubTotal,
					ISNULL(v.taxTotal,0) AS taxTotal,
					ISNULL(v.tax2Total,0) AS tax2Total,
					ISNULL(v.transactionTotal,0) AS transactionTotal,
					ISNULL(v.salesUnits,0) AS salesUnits,
					ISNULL(v.otherUnits,0) AS otherUnits,
					ISNULL(v.salesTransactions,0) AS salesTransactions,
					ISNULL(v.otherTransactions,0) AS otherTransactions
            from dbo.calendar  c
                left outer join dbo.RolledUpDailySalesView v on v.reportDate = c.date
            where DATE >= @firstSaleDate and DATE <= GETDATE() )
            AS SOURCE
            ON TARGET.reportDAte = SOURCE.reportDate
            WHEN MATCHED
            AND (TARGET.salesSubTotal <> SOURCE.salesSubTotal 
				OR TARGET.otherItemsSubTotal <> SOURCE.otherItemsSubTotal  
                OR TARGET.taxTotal <> SOURCE.taxTotal   
                OR TARGET.tax2Total <> SOURCE.tax2Total  
                OR TARGET.transactionTotal <> SOURCE.transactionTotal  
                OR TARGET.salesUnits <> SOURCE.salesUnits
				OR TARGET.otherUnits <> SOURCE.otherUnits
				OR TARGET.salesTransactions <> SOURCE.salesTransactions
				OR TARGET.otherTransactions <> SOURCE.otherTransactions
				)  
            THEN  
                UPDATE SET TARGET.salesSubTotal = SOURCE.salesSubTotal,
	     TARGET.otherItemsSubTotal = SOURCE.otherItemsSubTotal,
		 TARGET.taxTotal = SOURCE.taxTotal,
		 TARGET.tax2Total = SOURCE.tax2Total,
		 TARGET.transactionTotal = SOURCE.transactionTotal,
		 TARGET.salesUnits = SOURCE.salesUnits,
		 TARGET.otherUnits = SOURCE.otherUnits,
		 TARGET.salesTransactions = SOURCE.salesTransactions,
		 TARGET.otherTransactions = SOURCE.otherTransactions
           WHEN NOT MATCHED BY TARGET
			THEN INSERT(reportDate, salesSubTotal, otherItemsSubTotal, taxTotal, tax2Total, transactionTotal, salesUnits, otherUnits, salesTransactions,otherTransactions)
			VALUES(source.reportDate, source.salesSubTotal, source.otherItemsSubTotal, source.taxTotal, source.tax2Total, source.transactionTotal, source.salesUnits, source.otherUnits, source.salesTransactions, source.otherTransactions)
       WHEN NOT MATCHED BY SOURCE THEN DELETE;
            END
            GO
ALTER PROC Maint_Main
AS
EXEC Maint_ArchiveReplicatedEntityRevisionLog
EXEC Maint_UltraTruncate
EXEC Maint_RolledUpDailySales
EXEC Maint_IndexOptimize
GO
EXEC Maint_RolledUpDailySales
GO

TRUNCATE TABLE ReplicatedEntityRevisionLogArchive;
TRUNCATE TABLE ReplicatedEntityRevisionLog;
GO
	 
";
            // Running the script seeds the table. The first MERGE copies every day in
            // RolledUpDailySalesView: it updates rows whose figures differ, inserts new dates and
            // deletes dates the view lacks. From then on the Invoice trigger repeats the full
            // merge after each change, but it zeroes absent dates and stamps lastUpdateStoreTime
            // instead of deleting them. Because the two indexed views are inner-joined, a date
            // appears only when it has both qualifying invoices and detail lines.
            // otherTransactions is always 0 because the view supplies that constant. The script
            // ends by truncating both ReplicatedEntityRevisionLog tables.
            ScriptHelper.RunScript(base.Database, sql);

            // Passes the table name RolledUpDailySales, ReplicatedEntityType.SalesReport and true
            // to RepV3MigrationHelper.AddReplicationTrigger. This runs last because the table it
            // names is created by the script above.
            Galtefen.JSMS.Business.Database.Changes._2020.RepV3MigrationHelper.AddReplicationTrigger(this.Database, $"RolledUpDailySales", ReplicatedEntityType.SalesReport, true);


        }
    }

}
