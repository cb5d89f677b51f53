using Migrator.Framework; using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_11 {
    /// <summary>
    /// AGrega campo de criterio de promocion en ventas
    /// </summary>
    [Migration(2018, 12, 20, 1, 1, 1)]
    public class AddSalePromotionCriteria : Migration {
        public override void Up() {

            // Adds the sale criteria text to promotions. int.MaxValue gives an unbounded text
            // length.
            Database.AddColumn("Promotion", "saleCriteria", DbType.String,int.MaxValue);
        }

        public override void Down() {

        }
    }
}
