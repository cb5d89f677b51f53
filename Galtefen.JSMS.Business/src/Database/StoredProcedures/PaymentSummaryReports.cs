/*
 * Installs the spRptFinancial_PaymentBreakdownByMethod stored procedure. It summarizes posted
 * invoice payments over a date range by method, other payment type, card type and foreign
 * currency.
 */
using System;
using System.Linq;
using Migrator.Framework;
using Galtefen.JSMS.Business.Database.Helpers;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin;
using Galtefen.JSMS.Business.Database.Framework;

namespace Galtefen.JSMS.Business.Database.StoredProcedures
{
    [Migration(2016, 11, 17, 14, 26, 0)]
    public class PaymentSummaryReports:Migrator.Framework.Migration
    {
        /// <summary>
        /// Drops any existing procedure first, so the script can run on a database that already has
        /// it. GO splits the batches because CREATE PROC must start its own batch. postedDate is
        /// cut to a date, so both limits are inclusive and a startDate equal to endDate covers that
        /// whole day. The left join keeps payments with no other type, grouped under a null
        /// description.
        /// </summary>
        private string createScript = @"



IF EXISTS (SELECT * FROM sys.objects WHERE type = 'P' AND name = 'spRptFinancial_PaymentBreakdownByMethod')
DROP PROCEDURE spRptFinancial_PaymentBreakdownByMethod

GO

create proc spRptFinancial_PaymentBreakdownByMethod (
	@startDate date,
	@endDate date
)
AS

Select  method , 
	    opt.description,
		creditcardtype,
		foreignCurrencyCode, 
		sum(amount) as amount, 
		sum(foreignCurrencyAmount) as foreignCurrencyAmount,
		count(*) as cnt
from invoicePayment
left outer join OtherPaymentType opt on opt.id = invoicepayment.othertype
where posted =  1
and cast(postedDate as date) >= @startDate
and cast(postedDate as date) <= @endDate
group by method, opt.description, creditcardtype, foreignCurrencyCode
order by method, description, creditcardtype, foreignCurrencyCode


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
