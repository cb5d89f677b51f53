/*
 * Installs a nightly-maintenance stored procedure that keeps the RolledUpDailySales table in step
 * with RolledUpDailySalesView, one row per calendar day. It adds that procedure to the Maint_Main
 * sequence and runs it once to fill the table. It then empties both replicated entity revision log
 * tables. Down does nothing, so rolling back leaves all of this in place.
 */
using System.Linq;
using Migrator.Framework;
using Galtefen.Charm.Configuration;
using Galtefen.Charm.Objects;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
    [Migration(2021, 4, 3, 13, 39, 0)]
    public class Apr_RolledUpSalesDailyTotalsMaintenance : Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            // The MERGE source is every calendar date from the earliest invoice fulfilledDate
            // through today, with zeros for days the view lacks. For example, a first sale three
            // days ago gives four source rows. Changed totals are updated, missing days are
            // inserted, and target days outside that range are deleted. If invoice is empty, the
            // minimum is null and the procedure changes nothing.
            var sp = @"

            create proc Maint_RolledUpDailySales 
                AS
            DECLARE @firstSaleDate date = (select min(fulfilledDate) from invoice)
            IF (@firstSaleDate is not null)  
            BEGIN
                MERGE RolledUpDailySales AS TARGET
                USING (
                    select c.date as reportDate, isnull(v.totalSales,0) as totalSales,
            isnull(v.totalSalesWithTax,0) as totalSalesWithTax,
            isnull(v.totalUnits,0) as totalUnits,
            isnull(v.totalTransactions,0) as totalTransactions,
            isnull(v.totalTax1,0) as totalTax1,
            isnull(v.totalTax2,0) as totalTax2
            from calendar  c
                left outer join RolledUpDailySalesView v on v.reportDate = c.date
            where DATE >= @firstSaleDate and DATE <= GETDATE() )
            AS SOURCE
            ON TARGET.reportDAte = SOURCE.reportDate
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
            END
            GO
ALTER PROC Maint_Main
AS
EXEC Maint_ArchiveReplicatedEntityRevisionLog
EXEC Maint_UltraTruncate
EXEC Maint_RolledUpDailySales
EXEC Maint_IndexOptimize
GO
EXEC MAint_RolledUpDailySales
GO

TRUNCATE TABLE ReplicatedEntityRevisionLogArchive;
TRUNCATE TABLE ReplicatedEntityRevisionLog;

            ";

            // The whole script, including the procedure bodies and the truncations, is handed to
            // ScriptHelper as one string.
            ScriptHelper.RunScript(Database, sp);
        }

    }
}
