/*
 * Redefines the spGetInventoryStats stored procedure as a migration step. Up holds the whole T-SQL
 * script as one string and passes it to ScriptHelper.RunScript, which cuts it at the GO lines and
 * runs each piece against this migration's Database provider. The procedure returns one row per
 * product for a date range. Each row has opening and closing stock quantities and values, inflows
 * and outflows grouped by source, their differences, and a turn ratio.
 */
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;
using System;

namespace Galtefen.JSMS.Business.Database.StoredProcedures
{
    /// <summary>
    /// This timestamp decides the order in which migrations run, so the file name date does not
    /// matter.
    /// </summary>
    [Migration(2019,12,11,1,00)]
    public class InventoryTurnReportChanges : Migration
    {
        /// <summary>
        /// Each CTE sums log or invoice rows per product. Opening balance counts posted log rows
        /// dated before fromDate, and closing balance counts those up to and including endDate. A
        /// missing CREATEDTIME is read as 2000-01-01, so such rows count toward both balances but
        /// never toward in-range movements. Movements are split by sign and by whether the row
        /// links to an invoice or a received order. Product is the left side of every join, so
        /// products with no activity still appear, with ISNULL turning absent figures into 0.
        /// Opening and closing values are floored at 0, but quantities are not. Turn is the outflow
        /// quantity divided by the average of closing and opening quantity. For example, sales of
        /// 16 and other outflow of -4 give abs(16 + 0 + 4) = 20. With opening 10 and closing 30 the
        /// average is 20, so Turn is 1. When opening plus closing quantity is 0, Turn is set to 0
        /// instead of dividing by zero.
        /// </summary>
        public override void Up()
        {
            // This uses ALTER, so the procedure must already exist. Rows are limited to products
            // of productType 1; a vendorId of 0 means all vendors.
            var cmd = @"
/****** Object:  StoredProcedure [dbo].[spGetInventoryStats]    Script Date: 12/13/19 11:11:00 AM ******/
SET ANSI_NULLS ON
GO

SET QUOTED_IDENTIFIER ON
GO



ALTER proc [dbo].[spGetInventoryStats] (
	@fromDate	 date,
	@endDate	 date,
	@vendorId	int
	) AS

WITH QTYBP(productId,QTY_BP, TOTAL_COST)
AS 
(
SELECT  PRODUCTID, (SUM(QTYONHAND+QTYONHANDRESERVED)) AS QTY_BP, (SUM(QTYONHAND+QTYONHANDRESERVED)) * MAX(PRODUCT.COST) AS TOTAL_COST
		FROM PRODUCTINVENTORYLOG 
		JOIN PRODUCT ON PRODUCT.ID = PRODUCTINVENTORYLOG.PRODUCTID
		WHERE CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01')  AS DATE)  < @fromDate
		AND POSTED=1
		GROUP BY PRODUCTID
),
QTYEP(productId,QTY_EP, TOTAL_COST)
AS 
(
SELECT  PRODUCTID, (SUM(QTYONHAND+QTYONHANDRESERVED)) AS QTY_EP, (SUM(QTYONHAND+QTYONHANDRESERVED)) * MAX(PRODUCT.COST) AS TOTAL_COST
		FROM PRODUCTINVENTORYLOG 
		JOIN PRODUCT ON PRODUCT.ID = PRODUCTINVENTORYLOG.PRODUCTID
		WHERE CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01') AS DATE) <= @endDate
		AND POSTED=1
		GROUP BY PRODUCTID
),


-- Everything else that is not an RTV, ReceivedOrder, Sales or Return  - IN to Inventory
INVENTORYIN(productId,QTY_IN,TOTAL_COST)
AS
(
SELECT  PRODUCTID, (SUM(QTYONHAND+QTYONHANDRESERVED)) AS QTY_EP, (SUM(QTYONHAND+QTYONHANDRESERVED)
) * MAX(PRODUCT.COST) AS TOTAL_COST
		FROM PRODUCTINVENTORYLOG 
		JOIN PRODUCT ON PRODUCT.ID = PRODUCTINVENTORYLOG.PRODUCTID
		WHERE CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01') AS DATE) <= @endDate
		AND   CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01')  AS DATE) >= @fromDate
		AND POSTED=1
		AND (QTYONHAND+QTYONHANDRESERVED) > 0
		AND invoiceId Is NULL
		AND receivedOrderId IS NULL
		AND InvoiceDetailId IS NULL
		GROUP BY PRODUCTID
),

-- Everything else that is not an RTV, ReceivedOrder, Sales or Return  - OUT of Inventory
INVENTORYOUT(productId,QTY_OUT,TOTAL_COST)
AS
(
SELECT  PRODUCTID, (SUM(QTYONHAND+QTYONHANDRESERVED)) AS QTY_EP, (SUM(QTYONHAND+QTYONHANDRESERVED)) * MAX(PRODUCT.COST) AS TOTAL_COST
		FROM PRODUCTINVENTORYLOG 
		JOIN PRODUCT ON PRODUCT.ID = PRODUCTINVENTORYLOG.PRODUCTID
		WHERE CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01') AS DATE) <= @endDate
		AND   CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01')  AS DATE) >= @fromDate
		AND POSTED=1
		AND (QTYONHAND+QTYONHANDRESERVED) < 0
		AND invoiceId Is NULL
		AND receivedOrderId IS NULL
		AND InvoiceDetailId IS NULL
		GROUP BY PRODUCTID
),


-- Received Orders Added to Inventory
RECVIN(productId,QTY_IN,TOTAL_COST)
AS
(
SELECT  PRODUCTID, (SUM(QTYONHAND+QTYONHANDRESERVED)) AS QTY_EP, (SUM(QTYONHAND+QTYONHANDRESERVED)
) * MAX(PRODUCT.COST) AS TOTAL_COST
		FROM PRODUCTINVENTORYLOG 
		JOIN PRODUCT ON PRODUCT.ID = PRODUCTINVENTORYLOG.PRODUCTID
		JOIN RECEIVEDORDER ON RECEIVEDORDER.id = PRODUCTINVENTORYLOG.receivedOrderId
		WHERE CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01') AS DATE) <= @endDate
		AND   CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01')  AS DATE) >= @fromDate
		AND POSTED=1
		AND (QTYONHAND+QTYONHANDRESERVED) > 0
		AND receivedOrderId Is NOT NULL 
		AND RECEIVEDORDER.type = 1 
		GROUP BY PRODUCTID
),

-- RTVs - Received Orders - RTVs - Added to Inventory
RECVOUT(productId,QTY_OUT,TOTAL_COST)
AS
(
SELECT  PRODUCTID, (SUM(QTYONHAND+QTYONHANDRESERVED)) AS QTY_EP, (SUM(QTYONHAND+QTYONHANDRESERVED)) * MAX(PRODUCT.COST) AS TOTAL_COST
		FROM PRODUCTINVENTORYLOG 
		JOIN PRODUCT ON PRODUCT.ID = PRODUCTINVENTORYLOG.PRODUCTID
		JOIN RECEIVEDORDER ON RECEIVEDORDER.id = PRODUCTINVENTORYLOG.receivedOrderId
		WHERE CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01') AS DATE) <= @endDate
		AND   CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01')  AS DATE) >= @fromDate
		AND POSTED=1
		AND (QTYONHAND+QTYONHANDRESERVED) < 0
		AND receivedOrderId Is NOT NULL 
		AND RECEIVEDORDER.type = 2 
		GROUP BY PRODUCTID
),

--Sales - Items Sold - Removed from Inventory
INVOICEOUT (productId, QTY_OUT, TOTAL_COST)
AS
(
Select productId, SUM(qty) as QTY_INVOUT, Sum(InvoiceDetail.cost) as TOTAL_COST
from InvoiceDetail
Join Invoice on Invoice.id = InvoiceDetail.invoiceId
WHERE CAST(ISNULL(Invoice.fulfilledDate,'2000-01-01') AS DATE) <= @endDate
AND   CAST(ISNULL(Invoice.fulfilledDate,'2000-01-01')  AS DATE) >= @fromDate
AND detailType = 10
Group By ProductId
),

-- Returns -- Sales Items returned to the store - brought into inventory
INVOICEIN (productId, QTY_OUT, TOTAL_COST)
AS
(
Select productId, SUM(qty) as QTY_INVOUT, (Sum(InvoiceDetail.cost) * -1) as TOTAL_COST
from InvoiceDetail
Join Invoice on Invoice.id = InvoiceDetail.invoiceId
WHERE CAST(ISNULL(Invoice.fulfilledDate,'2000-01-01') AS DATE) <= @endDate
AND   CAST(ISNULL(Invoice.fulfilledDate,'2000-01-01')  AS DATE) >= @fromDate
AND detailType = 20
Group By ProductId
)
SELECT id as productId, styleNumber, cost, title, price as retail, vendor as vendorId,
	isnull(qtybp.qty_bp,0)		as opening_bal_qty,
	iif(isnull(qtybp.total_cost,0)<0,0,isnull(qtybp.total_cost,0))	as opening_bal_val,

	isnull(INVOICEOUT.QTY_OUT, 0) as SalesQty,
	isnull(INVOICEOUT.TOTAL_COST, 0) as SalesAmount,
	isnull(INVOICEIN.QTY_OUT, 0) as ReturnQtyIN,
	isnull(INVOICEIN.TOTAL_COST, 0) as ReturnAmountOut,
	isnull(RECVIN.QTY_IN, 0) as RecievedOrdersQtyIn,
	isnull(RECVIN.TOTAL_COST, 0) as RecievedOrdersAmountIn,
	isnull(RECVOUT.QTY_OUT ,0) as RTVQtyOut,
	isnull(RECVOUT.TOTAL_COST, 0) as RTVAmountOut,
	isnull(INVENTORYIN.qty_in,0)   	as other_in_qty,
	isnull(INVENTORYIN.total_cost,0)	as other_in_val,
	isnull(abs(INVENTORYOUT.qty_out),0)	as other_out_qty,
	isnull(abs(INVENTORYOUT.total_cost),0)	as other_out_val,

	isnull(qtyep.qty_ep,0)		as closing_bal_qty,
	iif(isnull(qtyep.TOTAL_COST,0)<0,0,isnull(qtyep.TOTAL_COST,0))	as closing_bal_val,
	isnull(qtyep.qty_ep,0) - isnull(qtybp.qty_bp,0)		as delta_qty, 
	iif(isnull(qtyep.TOTAL_COST,0)<0,0,isnull(qtyep.TOTAL_COST,0)) - iif(isnull(qtybp.total_cost,0)<0,0,isnull(qtybp.total_cost,0))	as delta_val,
	 
	CASE 
		WHEN (ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0)) =0 THEN 0
		ELSE CAST(ISNULL(abs(isnull(INVOICEOUT.QTY_OUT, 0) + isnull(RECVOUT.QTY_OUT ,0) + isnull(abs(INVENTORYOUT.qty_out),0)),0) as decimal(12,6)) / ((ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/CAST(2 as decimal(12,6)))
	END  AS Turn
from product
left outer join QTYBP on QTYBP.productId = product.id
left outer join QTYEP on QTYEP.productId = product.id
left outer join RECVIN on RECVIN.productId = product.id
left outer join RECVOUT on RECVOUT.productId = product.id
left outer join INVOICEIN on INVOICEIN.productId = product.id
left outer join INVOICEOUT on INVOICEOUT.productId = product.id
left outer join INVENTORYIN on INVENTORYIN.productId = product.id
left outer join INVENTORYOUT on INVENTORYOUT.productId = product.id
where  ((@vendorId =0) or product.vendor = @vendorId ) and product.productType  = 1
order by styleNUmber 

 



GO




 
";

            // Splitting at the GO lines is required, because ALTER PROC must start its own batch
            // and cannot share one with the SET statements above it. The blank text after the
            // final GO is dropped by the splitter, so no empty batch is executed.
            ScriptHelper.RunScript(Database, cmd);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
