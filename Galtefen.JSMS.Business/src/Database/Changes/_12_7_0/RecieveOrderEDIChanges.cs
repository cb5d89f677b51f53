/*
 * Adds receiving and EDI fields: a nullable isSubmitted flag on ReceivedOrder, nullable GS and ISA
 * settings on ProductVendor, and text and binary EDI file columns on ReceivedOrder. The string and
 * flag columns go through AddColumn with ColumnProperty.Null. The max-sized columns are written as
 * raw T-SQL.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_7_0
{
    [Migration(2012, 9, 14, 8, 17, 0)]
    public class RecieveOrderEDIChanges : Migration
    {
        public override void Up()
        {
            // Existing received orders start with NULL here.
            Database.AddColumn("ReceivedOrder", "isSubmitted", DbType.Boolean, ColumnProperty.Null);

            //EDIChanges
            Database.AddColumn("ProductVendor", "ediGSVersionNumber", DbType.String, ColumnProperty.Null);
            // Each vendor gets one string per GS and ISA field. All are nullable, so existing
            // vendors need no values.
            Database.AddColumn("ProductVendor", "ediGSAgencyCode", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediGSReceiverCode", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediGSIdentifierCode", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediISAReceiverId", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediISAReceiverQualifier", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediISASecurityInformation", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediISASecurityQualifier", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediISAAuthorizationInformation", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediISAAuthorizationQualifier", DbType.String, ColumnProperty.Null);

            // varchar(max) and varbinary(max) are given directly as SQL Server types, so these two
            // columns are added by ALTER TABLE rather than AddColumn.
            Database.ExecuteNonQuery("ALTER Table ReceivedOrder ADD ediFileComment varchar(max)");
            Database.ExecuteNonQuery("ALTER Table ReceivedOrder ADD ediFile varbinary(max)");


        }

        public override void Down()
        {
        }
    }
}
