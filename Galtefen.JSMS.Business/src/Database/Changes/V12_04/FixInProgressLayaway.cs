/*
 * Migration whose Up runs a single SQL update on INVOICE rows; the Migration attribute gives its
 * version.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes.V12_04
{
    [Migration(2012,04,02,13,15)]
    public class FixInProgressLayaway : Migration
    {
        public override void Up()
        {
            // Only type 3 invoices in state 10 move to state 20, and only when a transaction on
            // the invoice has a payment with POSTED = 1.
            base.Database.ExecuteNonQuery(@"
                    UPDATE INVOICE
                    SET STATE=20 
                    WHERE STATE = 10 AND INVOICETYPE = 3
                    AND ID IN (
	                    SELECT	IT.INVOICEID 
	                    FROM	INVOICEPAYMENT IP
	                    JOIN	INVOICETRANSACTION IT ON IP.INVOICETRANSACTIONID = IT.ID
	                    WHERE	IP.POSTED =1  
                    )
                ");
        }

        /// <summary>
        /// Down is empty, so rolling back leaves the changed states in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
