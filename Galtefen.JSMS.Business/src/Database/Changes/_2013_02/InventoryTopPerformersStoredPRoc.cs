/*
 * Replaces the spGetTopPerformers procedure with one that ranks products by units sold in a date
 * range, with their stock at each end and a turn ratio.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    using Migrator.Framework;

    [Migration(0x7dd, 3, 1, 10, 0x35, 0)]
    public class InventoryTopPerformersStoredPRoc : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // Dropping the procedure when it exists keeps the CREATE below from failing on a
            // database that already has it.
            base.Database.ExecuteNonQuery("\r\n            IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spGetTopPerformers')\r\n            DROP PROCEDURE spGetTopPerformers\r\n            ");
            // QTYBP and QTYEP sum posted on-hand plus reserved log quantities up to each date.
            // Rows with a null created time count as an early fixed date. GSALES totals the
            // details with widgetType 1 on invoices in state 30 that were fulfilled in the range,
            // and @vendorId 0 keeps every vendor. Only sold products appear. Turn is qty over the
            // average of the two balances, and 0 when that average is 0. For example, balances of
            // 10 and 30 average 20, so 50 sold gives 2.5. Rows are ordered by qty, highest first.
            base.Database.ExecuteNonQuery("\r\nCREATE proc [dbo].spGetTopPerformers (\r\n\t@startDate\tdate,\r\n\t@endDate\tdate,\r\n\t@vendorId\t\t\tint   -- 0 to ignore\r\n)\r\nAS\r\nWITH QTYBP(productId,QTY_BP)\r\nAS \r\n(\r\nSELECT  PRODUCTID, (SUM(QTYONHAND) + SUM(QTYONHANDRESERVED)) AS QTY_BP\r\n\t\tFROM PRODUCTINVENTORYLOG \r\n\t\tWHERE CAST(ISNULL(CREATEDTIME,'2000-01-01')  AS DATE) <= @startDATE\r\n\t\tAND POSTED=1\r\n\t\tGROUP BY PRODUCTID\r\n),\r\nQTYEP(productId,QTY_EP)\r\nAS \r\n(\r\nSELECT  PRODUCTID, (SUM(QTYONHAND) + SUM(QTYONHANDRESERVED)) AS QTY_EP\r\n\t\tFROM PRODUCTINVENTORYLOG \r\n\t\tWHERE CAST(ISNULL(CREATEDTIME,'2000-01-01') AS DATE) <= @endDate\r\n\t\tAND POSTED=1\r\n\t\tGROUP BY PRODUCTID\r\n)\r\n,\r\nGSALES(productId,qty,total)\r\nAS\r\n(\r\nselect p.id, sum(id.qty) as qty,sum(id.total) as total\r\nfrom\t\t\tInvoiceDetail id\r\n\tjoin\t\tInvoice i on id.invoiceId = i.id\r\n\tjoin\t\tproduct p on p.id = id.productId\r\nwhere\tid.widgetType = 1\r\n\tand\t\ti.state = 30\r\n\tand\t\tcast(i.fulfilledDate as date) <= @endDate\r\n\tand\t\tcast(i.fulfilledDate as date) >= @startDate\r\n\tand\t\t((@vendorId = 0) or (p.vendor = @vendorId))\r\ngroup by p.id\r\n)\r\nSELECT GSALES.productId,p.styleNumber,p.title,p.vendor as vendorId,GSALES.qty,GSALES.total,ISNULL(QTYBP.QTY_BP,0) as QtyBP,ISNULL(QTYEP.QTY_EP,0) as QtyEP,\r\n\t(ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2 AS AvgQty,\r\n\tCASE \r\n\t\tWHEN (ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2 =0 THEN 0\r\n\t\tELSE CAST(qty as decimal(12,6)) / ((ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2)\r\n\tEND  AS Turn\r\nFROM GSALES\r\nJOIN PRODUCT P on P.ID = GSALES.productId\r\nLEFT OUTER JOIN QTYBP ON QTYBP.productId = GSALES.productId\r\nLEFT OUTER JOIN QTYEP ON QTYEP.productId = GSALES.productId\r\nORDER BY QTY DESC\r\n\r\n");
        }
    }
}
