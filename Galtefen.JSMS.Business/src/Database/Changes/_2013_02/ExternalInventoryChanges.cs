/*
 * Four schema migrations, each doing all its work in Up and leaving Down empty. One adds a
 * currency column to external location inventory. One redefines the two triggers that rebuild
 * CustomerList rows. Two install reporting procedures: a per-day payment and sales summary, and a
 * per-product inventory movement report. The SQL is sent as raw T-SQL through
 * Database.ExecuteNonQuery, so every table, view and trigger it alters or joins must already
 * exist.
 */
using Migrator;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2013_02
{
    [Migration(2013, 02, 20, 10, 14)]
    public class ExternalInventoryChanges : Migration
    {
        public override void Up()
        {
            // Adds retailUSD as DbType.Currency with no default, so rows already in
            // ProductExternalLocationInventory get no value from this step.
            Database.AddColumn("ProductExternalLocationInventory", "retailUSD", DbType.Currency);
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// ALTER TRIGGER needs both triggers to exist already, and the CustomerList column list in each
    /// insert must line up with the columns selected from viewCustomerList.
    /// </summary>
    [Migration(2012, 02, 15, 13, 22)]
    public class CustomerTriggerFixes : Migration
    {
        public override void Up()
        {
            // Every customer id in INSERTED or DELETED is gathered, its CustomerList row deleted
            // and rebuilt from viewCustomerList. An update moving an address from customer 5 to
            // customer 7 yields 7 from INSERTED and 5 from DELETED, so both rows are refreshed. An
            // id gathered twice is harmless because it is only used with IN, and a customer the
            // view no longer returns ends up with no row.
            Database.ExecuteNonQuery(@"
                     ALTER TRIGGER [dbo].[CustomerListUpdateFromCustomerAddress] ON [dbo].[CustomerAddress]
                    FOR UPDATE,DELETE,INSERT
                    AS
	                    DECLARE @INSERTED_ID TABLE ( ID INT)
	                    INSERT INTO @INSERTED_ID(ID)
	                    SELECT CUSTOMER FROM INSERTED
	                    INSERT INTO @INSERTED_ID(ID)
	                    SELECT CUSTOMER FROM DELETED
	                    DELETE FROM CustomerList WHERE id in (SELECT ID from @INSERTED_ID)
	                    INSERT INTO CustomerList(id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country)
	                    SELECT id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country
	                    FROM viewCustomerList
	                    WHERE ID in (SELECT ID FROM @INSERTED_ID)

");

            // Same delete-and-rebuild as the address trigger, fired by phone number changes, so
            // each customer's whole CustomerList row is refreshed rather than patched.
            Database.ExecuteNonQuery(@"


            ALTER TRIGGER [dbo].[CustomerListUpdateFromCustomerPhoneNumber] ON [dbo].[CustomerPhoneNumber]
            FOR UPDATE,DELETE,INSERT
            AS 
	            DECLARE @INSERTED_ID TABLE ( ID INT)
	            INSERT INTO @INSERTED_ID(ID)
	            SELECT CUSTOMER FROM INSERTED
	            INSERT INTO @INSERTED_ID(ID)
	            SELECT CUSTOMER FROM DELETED
	
	            DELETE FROM CustomerList WHERE id in (SELECT ID FROM @INSERTED_ID)
	            INSERT INTO CustomerList(id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country)
	            SELECT id,gid,firstname,middlename,lastname,fullname,address,city,state,zipcode,email,phonenum1,phonetype1,phonenum2,phonetype2,phonenum3,phonetype3,country
	            FROM viewCustomerList
	            WHERE ID in (SELECT ID FROM @INSERTED_ID)

");
        }

        public override void Down()
        {
        }
    }

    [Migration(2013, 02, 12, 12, 18)]
    public class DailiesStorProc : Migration
    {
        public override void Up()
        {
            // CREATE PROC runs with no preceding drop, so the procedure must not exist yet. Both
            // date bounds are inclusive after casting to date. Payment rows group posted
            // InvoicePayment by day and method, with method 6 also split by otherType and
            // described from OtherPaymentType, while other methods get otherPaymentType 0 and a
            // null description. Per-day summary rows use method -1 with otherPaymentType -1 for
            // invoice SubTotal and -2 for tax, both from State 30 invoices by fulfilled date, and
            // -3 for all posted payments.
            Database.ExecuteNonQuery(
                @"

CREATE PROC spGetDailyFinancialSummary  (
	@startDate date,
	@endDate   date
 ) AS
 
SELECT X.*,opt.description, 0 as idTemp FROM (
select  cast(invoicePayment.postedDate as date) as date,
		invoicePayment.method,case when invoicePayment.method = 6 then invoicePayment.otherType else 0 end as otherPaymentType,
		count(*) numPayments,
		sum(invoicePayment.amount) total
from	invoicePayment
where posted=1 and (cast(postedDate as date) >= @startDate and cast(postedDate as date) <= @endDate)
group by cast(invoicePayment.postedDate as date),method,case when invoicePayment.method = 6 then invoicePayment.otherType else 0 end ) X
left outer join OtherPaymentType opt on x.otherPaymentType = opt.id and x.method = 6
UNION
select cast(FulfilledDate as date) as [date], -1 as method, -1 as otherPaymentType, 0 as numPayments,sum(SubTotal) as total, 'Total Sales' as description, 0 as idTemp
from Invoice
where Invoice.State = 30 and (cast(fulfilledDate as date) >= @startDate and cast(fulfilleddate as date)<=@endDate)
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
 

            ");
        }

        public override void Down()
        {
        }
    }

    /// <summary>
    /// Reports per product the opening, incoming, outgoing and closing quantities and values over a
    /// date range. A vendorId of 0 returns every product, and any other value returns only that
    /// vendor's products.
    /// </summary>
    [Migration(2013, 02, 27, 16, 46)]
    public class InventoryStatsReport : Migration
    {
        /// <summary>
        /// Turn divides outgoing quantity by the average of opening and closing quantities, and is
        /// 0 when that average is 0. With opening 10, closing 30 and 20 out, the average is 20 and
        /// Turn is 1.0, while delta_qty is 30 - 10 = 20.
        /// </summary>
        public override void Up()
        {
            // Dropping first lets the CREATE below succeed when an earlier version of the
            // procedure is present.
            Database.ExecuteNonQuery(
                @"
IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spGetInventoryStats')
DROP PROCEDURE spGetInventoryStats
            "
                );

            // Each CTE sums QTYONHAND + QTYONHANDRESERVED over posted log rows and values the
            // total at the product's current cost. QTYBP takes rows before @fromDate and QTYEP
            // rows through @endDate. INVIN and INVOUT take rows inside the range, split by the
            // sign of each single row. Rows lacking CREATEDTIME count as 2000-01-01, so they join
            // any later opening balance. Products with no log rows still appear, with zeros.
            Database.ExecuteNonQuery(
                @"

CREATE proc spGetInventoryStats (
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
	isnull(qtybp.total_cost,0)	as opening_bal_val,
	isnull(invin.qty_in,0)   	as inventory_in_qty,
	isnull(invin.total_cost,0)	as inventory_in_val,
	isnull(abs(invout.qty_out),0)	as inventory_out_qty,
	isnull(abs(invout.total_cost),0)	as inventory_out_val,
	isnull(qtyep.qty_ep,0)		as closing_bal_qty,
	isnull(qtyep.TOTAL_COST,0)	as closing_bal_val,
	isnull(qtyep.qty_ep,0) - isnull(qtybp.qty_bp,0)		as delta_qty,
	isnull(qtyep.TOTAL_COST,0) - isnull(qtybp.TOTAL_COST,0)	as delta_val,
	CASE 
		WHEN (ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2 =0 THEN 0
		ELSE CAST(ISNULL(abs(invout.qty_out),0) as decimal(12,6)) / ((ISNULL(QTY_EP,0) + ISNULL(QTY_BP,0))/2)
	END  AS Turn
	 
from product
left outer join QTYBP on QTYBP.productId = product.id
left outer join QTYEP on QTYEP.productId = product.id
left outer join INVIN on INVIN.productId = product.id
left outer join INVOUT on INVOUT.productId = product.id
where  (@vendorId =0) or product.vendor = @vendorId 
order by styleNUmber 
 
            "
                );
        }

        public override void Down()
        {
        }
    }
}
