/*
 * Adds a boolean fromCloud column to ProductClassification and marks every existing classification
 * with 1.
 */
using Migrator.Framework; using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_11 {
    /// <summary>
    /// Agrega campo from cloud a product classification
    /// </summary>
    [Migration(2018, 12, 10, 1, 1, 1)]
    public class AddFromCloudToProductCLassifications : Migration {
        public override void Up() {

            Database.AddColumn("ProductClassification", new Column("fromCloud", DbType.Boolean));
            // All rows present when the migration runs are set to 1. Rows inserted later get no
            // value from this migration.
            Database.ExecuteNonQuery("UPDATE ProductCLassification set FromCloud = 1");
        }

        public override void Down() {

        }
    }
}
