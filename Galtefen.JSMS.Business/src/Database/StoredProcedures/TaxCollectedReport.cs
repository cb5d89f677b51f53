/*
 * Installs spTaxCollectedReport, which lists subtotal, tax, secondary tax and total for each
 * invoice in viewRASInvoice fulfilled within a date range.
 */
using System;
using System.Linq;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;

namespace Galtefen.JSMS.Business.Database.StoredProcedures
{
    [Migration(2016, 3, 8, 8, 3, 0)]
    public class TaxCollectedReport:Migrator.Framework.Migration
    {
        /// <summary>
        /// The date limits sit in the inner join's ON clause, which filters the same way WHERE
        /// would. Both limits are inclusive on the date part, and invoices with a null
        /// fulfilledDate never match.
        /// </summary>
        private string createScript = @"IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spTaxCollectedReport')
DROP PROCEDURE spTaxCollectedReport

GO

create proc spTaxCollectedReport (
	@startDate date,
	@endDate date)
AS
select i.id,invoiceNumber, i.fulfilledDate, i.Subtotal, i.Tax, i.SecondaryTaxTotal, i.total
 from viewRASInvoice v
 join invoice i on i.id = v.id
 and cast(i.fulfilledDate as date) >= @startDate
 and cast(i.fulfilledDAte as date) <= @endDate
 
 GO

 
";
        public override void Up()
        {
            ScriptHelper.RunScript(Database, createScript);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }

    }
}
