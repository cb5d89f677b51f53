/*
 * Replaces the spGetInventoryStats stored procedure, which reports per product, over a date range,
 * the opening and closing stock, the stock in and out, their cost values, and a turn ratio. Each
 * figure comes from one of four CTEs that group posted PRODUCTINVENTORYLOG rows by product.
 * Products with no log rows still appear through the left joins, where ISNULL gives 0.
 */
using Migrator.Framework;
using System;


namespace Galtefen.JSMS.Business.Database.Changes._2015_01
{
    [Migration(2015, 05, 27, 9, 30, 0)]
    public class InventoryTurnReportFixes : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Up only reissues the procedure with ALTER, so spGetInventoryStats must already exist in
        /// the database.
        /// </summary>
        public override void Up()
        {

            // QTYBP sums quantity (on hand plus reserved) logged before @fromDate, and QTYEP sums
            // it up to and including @endDate. INVIN and INVOUT take only in-range rows, split
            // into positive and negative quantities. A null createdTime counts as 2000-01-01.
            // Negative balance values are clamped to 0. Turn divides units out by the average of
            // opening and closing quantity: opening 10, closing 30 and out 40 give 40 / 20 = 2,
            // and an average of 0 gives 0. A @vendorId of 0 selects every vendor, and only
            // productType 1 is listed.
            Database.ExecuteNonQuery(@"

ALTER proc spGetInventoryStats (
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
INVIN(productId,QTY_IN,TOTAL_COST)
AS
(
SELECT  PRODUCTID, (SUM(QTYONHAND+QTYONHANDRESERVED)) AS QTY_EP, (SUM(QTYONHAND+QTYONHANDRESERVED)) * MAX(PRODUCT.COST) AS TOTAL_COST
		FROM PRODUCTINVENTORYLOG 
		JOIN PRODUCT ON PRODUCT.ID = PRODUCTINVENTORYLOG.PRODUCTID
		WHERE CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01') AS DATE) <= @endDate
		AND   CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01')  AS DATE) >= @fromDate
		AND POSTED=1
		AND (QTYONHAND+QTYONHANDRESERVED) > 0
		GROUP BY PRODUCTID
),
INVOUT(productId,QTY_OUT,TOTAL_COST)
AS
(
SELECT  PRODUCTID, (SUM(QTYONHAND+QTYONHANDRESERVED)) AS QTY_EP, (SUM(QTYONHAND+QTYONHANDRESERVED)) * MAX(PRODUCT.COST) AS TOTAL_COST
		FROM PRODUCTINVENTORYLOG 
		JOIN PRODUCT ON PRODUCT.ID = PRODUCTINVENTORYLOG.PRODUCTID
		WHERE CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01') AS DATE) <= @endDate
		AND   CAST(ISNULL(PRODUCTINVENTORYLOG.CREATEDTIME,'2000-01-01')  AS DATE) >= @fromDate
		AND POSTED=1
		AND (QTYONHAND+QTYONHANDRESERVED) < 0
		GROUP BY PRODUCTID
)
SELECT id as productId, styleNumber, cost, title, price as retail, vendor as vendorId,
	isnull(qtybp.qty_bp,0)		as opening_bal_qty,
	iif(isnull(qtybp.total_cost,0)<0,0,isnull(qtybp.total_cost,0))	as opening_bal_val,
	isnull(invin.qty_in,0)   	as inventory_in_qty,
	isnull(invin.total_cost,0)	as inventory_in_val,
	isnull(abs(invout.qty_out),0)	as inventory_out_qty,
	isnull(abs(invout.total_cost),0)	as inventory_out_val,
	isnull(qtyep.qty_ep,0)		as closing_bal_qty,
	iif(isnull(qtyep.TOTAL_COST,0)<0,0,isnull(qtyep.TOTAL_COST,0))	as closing_bal_val,
	isnull(qtyep.qty_ep,0) - isnull(qtybp.qty_bp,0)		as delta_qty,
	iif(isnull(qtyep.TOTAL_COST,0)<0,0,isnull(qtyep.TOTAL_COST,0)) - iif(isnull(qtybp.total_cost,0)<0,0,isnull(qtybp.total_cost,0))	as delta_val,
	CASE 
		WHEN (ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2 =0 THEN 0
		ELSE CAST(ISNULL(abs(invout.qty_out),0) as decimal(12,6)) / ((ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2)
	END  AS Turn
	 
from product
left outer join QTYBP on QTYBP.productId = product.id
left outer join QTYEP on QTYEP.productId = product.id
left outer join INVIN on INVIN.productId = product.id
left outer join INVOUT on INVOUT.productId = product.id
where  ((@vendorId =0) or product.vendor = @vendorId ) and product.productType  = 1
order by styleNUmber 

 
");
        }

        #endregion
    }
}
