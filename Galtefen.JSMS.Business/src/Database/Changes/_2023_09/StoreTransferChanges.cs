/*
 * Adds nullable pickup-date, quantity and status columns to ReceivedOrder. The nested
 * StoreTransferChanges2 then adds nullable totals for cost, ordered quantity and ordered cost.
 * Every added column is nullable and has no default, so existing rows hold null in each of them.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 10, 8, 0, 1, 5)]
    public class StoreTransferChanges : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ReceivedOrder", "PickedupDate", DbType.DateTime, ColumnProperty.Null);
            Database.AddColumn("ReceivedOrder", "TotalQty", DbType.Int32, ColumnProperty.Null);
            Database.AddColumn("ReceivedOrder", "Status", DbType.Int32, ColumnProperty.Null);

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// This class is nested inside StoreTransferChanges but has its own Migration attribute and
        /// its own Up.
        /// </summary>
        [Migration(2023, 10, 8, 1, 1, 5)]
        public class StoreTransferChanges2 : Migration
        {
            public override void Up()
            {
                Database.AddColumn("ReceivedOrder", "TotalCost", DbType.Decimal, ColumnProperty.Null);
                Database.AddColumn("ReceivedOrder", "TotalQtyOrdered", DbType.Int32, ColumnProperty.Null);
                Database.AddColumn("ReceivedOrder", "TotalCostOrdered", DbType.Decimal, ColumnProperty.Null);
            }

            public override void Down()
            {
                throw new NotImplementedException();
            }
        }
    }
}
