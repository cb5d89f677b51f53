/*
 * Adds a nullable ReceiveAllAndAdjust boolean to ReceivedOrder; because the column is nullable and
 * has no default, existing rows are left null.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 10, 21, 0, 1, 5)]
    public class StoreReceiveOrderChangesForReceiveAndAdjust : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ReceivedOrder", "ReceiveAllAndAdjust", DbType.Boolean, ColumnProperty.Null);

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
