/*
 * Rewrites each TenderType row's comments with its own value. The data stays the same, but with no
 * WHERE clause every row counts as updated.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migrator.Framework.Migration(2020, 9, 29, 12, 50, 1)]
    public class FoceTenderTypesTOBeResent : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.ExecuteNonQuery("UPDATE TenderType SET comments=comments");
        }
    }

}
