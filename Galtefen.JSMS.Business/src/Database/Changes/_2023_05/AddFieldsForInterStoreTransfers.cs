/*
 * Schema migration that lets e-commerce orders and received orders point at an inter-store
 * transfer through a nullable integer id, and gives received orders columns describing the
 * referenced store.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_05
{
    [Migration(2023, 05, 24, 02, 00, 0)]
    public class AddFieldsForInterStoreTransfers : Migration
    {
        public override void Up()
        {
            Database.AddColumn("EComOrder", "interStoreTransferMasterId", DbType.Int32, ColumnProperty.Null);
            Database.AddColumn("ReceivedOrder", "interStoreTransferMasterId", DbType.Int32, ColumnProperty.Null);
            Database.AddColumn("ReceivedOrder", "refStoreCode", DbType.String, 80);
            Database.AddColumn("ReceivedOrder", "refStoreInternationalId", DbType.String, 80);
            Database.AddColumn("ReceivedOrder", "refStoreName", DbType.String, 300);
            // Unlike the two transfer ids, refStoreMasterId is added without ColumnProperty.Null;
            // the three string columns pass only a length of 80 or 300.
            Database.AddColumn("ReceivedOrder", "refStoreMasterId", DbType.Int32);
      
        }

        public override void Down() { }
    }
}
