/*
 * Rebuilds a lookup table of payment method descriptions and a view that gives each invoice a
 * single payment description from its posted payments. Dropping and recreating the table resets it
 * to exactly the eight inserted rows. Method 6 takes its text from OtherPaymentType through
 * otherType, and every other method takes it from the lookup table. An invoice with more than one
 * posted payment is described as 'Multiple' instead.
 */
using System.Linq;
using Migrator;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.Views {
    [Migration(2017, 7, 25, 16, 42, 0)]
	public class vwInvoicePaymentDescriptions : Migration
	{
		public override void Up()
		{
			// The details CTE yields one row per posted payment. UNION then collapses an invoice
			// with two payments into a single 'Multiple' row, while an invoice with one method-1
			// payment gets the lookup text for id 1. An unknown method with no lookup row gives a
			// null description.
			string sql = @"
IF OBJECT_ID('RptLuInvoicePaymentType', 'U') IS NOT NULL 
	DROP TABLE RptLuInvoicePaymentType

GO

CREATE TABLE RptLuInvoicePaymentType(
       id int not null primary key,
       descrip nvarchar(100)
)

GO

INSERT INTO RptLuInvoicePaymentType(id, descrip) values(1,'Efectivo')
INSERT INTO RptLuInvoicePaymentType(id, descrip) values(2,'Cheque')
INSERT INTO RptLuInvoicePaymentType(id, descrip) values(3,'Tarjeta Debito')
INSERT INTO RptLuInvoicePaymentType(id, descrip) values(4,'Tarjeta Credito')
INSERT INTO RptLuInvoicePaymentType(id, descrip) values(5,'Gift Certificate')
INSERT INTO RptLuInvoicePaymentType(id, descrip) values(6,'Other')
INSERT INTO RptLuInvoicePaymentType(id, descrip) values(7,'Store Credit')
INSERT INTO RptLuInvoicePaymentType(id, descrip) values(8,'Voucher')


GO

IF OBJECT_ID('vwInvoicePaymentDescriptions','V') IS NOT NULL
	DROP VIEW vwInvoicePaymentDescriptions;

GO

create view vwInvoicePaymentDescriptions

AS

with multiples(invoiceId, num) as (
    SELECT
           invoiceId,
           count(*)
    FROM InvoicePayment
    WHERE posted = 1
    GROUP BY invoiceId
    HAVING count(*) > 1
),
details(invoiceId, seq,type,method,creditCardType,otherType,descrip)
AS (
      SELECT
        invoiceId,
        ROW_NUMBER()
        OVER (PARTITION BY invoiceId
          ORDER BY InvoicePayment.createdTime),
        type,
        method,
        creditCardType,
        otherType,
        CASE WHEN invoicePayment.method = 6
          THEN o.description
        ELSE l.descrip
        END AS MethodDescrip
      FROM InvoicePayment

        LEFT OUTER JOIN RptLuInvoicePaymentType l ON l.id = InvoicePayment.method
        LEFT OUTER JOIN OtherPaymentType o ON o.id = InvoicePayment.otherType
      WHERE POSTED = 1
  )
SELECT invoiceId,  descrip
FROM details
WHERE invoiceId NOT IN (select invoiceId from multiples)
UNION
SELECT invoiceId, 'Multiple'
FROM details
WHERE invoiceId IN (select invoiceId from multiples)


GO

";

			ScriptHelper.RunScript(Database, sql);


		}

		/// <summary>
		/// Down is empty, so the table and view are kept on rollback.
		/// </summary>
		public override void Down()
		{
		}


	}

}
