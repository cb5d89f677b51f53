/*
 * Adds a nullable invoiceLookupCode column of up to 100 characters to Invoice.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_06
{
    /// <summary>
    /// This runs one second before AddInvoiceLookupCodeUniqueConstraint, whose index needs this
    /// column.
    /// </summary>
    [Migration(2017, 6, 29, 9, 28, 00)]
    public class AddInvoiceLookupCodeToInvoice: Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("Invoice", "invoiceLookupCode", DbType.String, 100);
        }

        public override void Down()
        {
            
        }
    }
}
