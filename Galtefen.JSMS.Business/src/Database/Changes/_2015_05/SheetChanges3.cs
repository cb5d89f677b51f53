/*
 * Mirrors each non-null sheetItem RowNumber as 5 minus itself: 0 becomes 5, 2 becomes 3, and 5
 * becomes 0. Running it twice restores the original values.
 */
using Migrator.Framework;


namespace Galtefen.JSMS.Business.Database.Changes._2015_05
{
    [Migration(2015, 05, 21, 13, 11, 0)]
    public class SheetChanges3 : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.ExecuteNonQuery("update sheetItem set RowNumber = 5-rowNumber where rowNumber is not null");
        }

        #endregion
    }
}
