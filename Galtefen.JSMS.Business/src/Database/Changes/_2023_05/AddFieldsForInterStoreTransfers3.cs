/*
 * Adds a nullable Boolean interStoreTransferCompleted flag to EComOrder, next to the
 * interStoreTransferMasterId column that AddFieldsForInterStoreTransfers adds there.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_05
{
    [Migration(2023, 05, 24, 02, 00, 2)]
    public class AddFieldsForInterStoreTransfers3 : Migration
    {
        public override void Up()
        {
            Database.AddColumn("EComOrder", "interStoreTransferCompleted", DbType.Boolean, ColumnProperty.Null);
        }

        public override void Down() { }
    }
}
