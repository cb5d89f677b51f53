/*
 * Up adds invoice numbering state, a boolean finalNumberAssigned flag and a nullable tempNumber
 * string of up to 100 characters, then marks every existing invoice as numbered.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_08 {
    [Migration(2016, 8, 18, 15, 15, 10)]
    public class AddFinalNumberAssignedToInvoice : Migration {
        public override void Up() {
            Database.AddColumn("Invoice", "finalNumberAssigned", DbType.Boolean);
            Database.AddColumn("Invoice", "tempNumber", DbType.String, 100, ColumnProperty.Null);

            // This must run after both AddColumn calls because it writes to the new column; with
            // no WHERE clause, every row present at migration time gets finalNumberAssigned = 1.
            Database.ExecuteNonQuery(@"UPDATE INVOICE SET finalNumberAssigned=1");

        }

        public override void Down() {
        }
    }
}
