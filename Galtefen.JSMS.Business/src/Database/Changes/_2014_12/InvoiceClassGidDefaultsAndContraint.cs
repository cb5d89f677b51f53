/*
 * Gives every InvoiceClass row that lacks a gid a fresh newid() value, then adds a unique
 * constraint on gid.
 */
using Migrator;

using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2014_12
{
    [Migration (2014, 12, 31, 10, 10, 00)]
    public class InvoiceClassGidDefaultsAndContraint : Migration
    {
        public override void Up()
        {
            // Nulls are filled first because a SQL Server unique constraint allows only one NULL,
            // so several null rows would stop the constraint from being created.
            Database.ExecuteNonQuery("update invoiceClass set gid = newid() where gid is null");

            Database.AddUniqueConstraint("UQ_InvoiceClass_Gid", "invoiceClass", new string[]{"gid"});
        }

        public override void Down()
        {
            
        }


    }
}
