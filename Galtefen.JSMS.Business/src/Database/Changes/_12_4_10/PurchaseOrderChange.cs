/*
 * Adds nullable columns through the migrator's AddColumn: a transmitDt date-time on PurchaseOrder
 * and a set of FTP and EDI settings on ProductVendor.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_4_10
{
    [Migration(2012, 7, 31, 2, 57, 0)]
    public class PurchaseOrderChange : Migration
    {
        public override void Up()
        {
            // ColumnProperty.Null lets existing purchase orders keep NULL here without any default
            // value.
            Database.AddColumn("PurchaseOrder", "transmitDt", DbType.DateTime, ColumnProperty.Null);

            // Host, login fields, folders and the ediAvailable flag sit on each vendor row, and
            // all start as NULL for existing vendors.
            Database.AddColumn("ProductVendor", "ftpHost", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ftpUsername", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ftpPassword", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ftpOutboxFolder", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ftpInboxFolder", DbType.String, ColumnProperty.Null);
            Database.AddColumn("ProductVendor", "ediAvailable", DbType.Boolean, ColumnProperty.Null);

        }

        public override void Down()
        {
        }
    }
}
