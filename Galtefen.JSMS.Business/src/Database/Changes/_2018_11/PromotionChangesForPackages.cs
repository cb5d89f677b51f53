/*
 * Extends Promotion for packages with a stackable flag, a stack order, a package price, package
 * criteria text and a promotion type. Existing promotions then receive fixed defaults.
 */
using Migrator.Framework; using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_11 {
    /// <summary>
    /// Agrega a promocion soporte para paquetes
    /// </summary>
    [Migration(2018, 11, 12, 1, 1, 1)]
    public class PromotionChangesForPackages : Migration {
        public override void Up() {

            Database.AddColumn("Promotion", "isStackable", DbType.Boolean);
            Database.AddColumn("Promotion", "stackOrder", DbType.Int32);
            // packagePrice uses the Currency type, which differs from the Decimal type used for
            // amounts elsewhere.
            Database.AddColumn("Promotion", "packagePrice", DbType.Currency);
            Database.AddColumn("Promotion", "packageCriteria", DbType.String,int.MaxValue);
            Database.AddColumn("Promotion", "promotionType", DbType.Int32);

            // Every existing promotion becomes type 1, not stackable, with a stack order of 0.
            // packagePrice and packageCriteria stay empty.
            Database.ExecuteNonQuery("UPDATE PROMOTION SET PROMOTIONTYPE = 1, isStackable = 0, stackOrder = 0");
        }

        public override void Down() {
            throw new System.NotImplementedException();
        }
    }
}
