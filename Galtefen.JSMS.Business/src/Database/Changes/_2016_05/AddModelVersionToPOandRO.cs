/*
 * Up adds an integer ModelVersion column to two tables, PurchaseOrder and ReceivedOrder, with one
 * AddColumn call for each table.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_05 {
    [Migration(2016, 5, 3, 14, 28, 0)]
    public class AddModelVersionToPOandRO : Migration {
        public override void Up() {
            Database.AddColumn("PurchaseOrder", "ModelVersion", DbType.Int32);
            Database.AddColumn("ReceivedOrder", "ModelVersion", DbType.Int32);
        }

        public override void Down() {
            // Rolling back past this migration is not supported, because Down throws instead of
            // dropping the two columns.
            throw new NotImplementedException();
        }

    }
}
