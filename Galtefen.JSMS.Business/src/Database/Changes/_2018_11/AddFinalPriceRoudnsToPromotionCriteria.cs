/*
 * Adds a finalPriceRoundToDigits column to Promotion and then sets it to 2 on every existing
 * promotion, so none of them is left empty.
 */
using Migrator.Framework; using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_11 {
    /// <summary>
    /// Agrega opcion de redondear precio final en promociones
    /// </summary>
    [Migration(2018, 12, 20, 1, 1, 13)]
    public class AddFinalPriceRoudnsToPromotionCriteria : Migration {
        public override void Up() {

            Database.AddColumn("Promotion", "finalPriceRoundToDigits", DbType.Int32);
            // There is no WHERE clause, so all rows get 2 regardless of any other promotion
            // setting.
            Database.ExecuteNonQuery("UPDATE Promotion SET finalPriceRoundToDigits = 2");
        }

        public override void Down() {

        }
    }
}
