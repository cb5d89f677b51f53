/*
 * Adds Rows and Cols integer columns to Sheet, then sets Rows to 6 and Cols to 10 wherever they
 * are null. Right after the add, that is every existing sheet.
 */
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_05
{
    [Migration(2015, 05, 21, 12, 11, 0)]
    public class SheetChanges2 : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("Sheet","Rows",DbType.Int32);
            Database.AddColumn("Sheet","Cols",DbType.Int32);

            Database.ExecuteNonQuery("update sheet set Rows = 6 where rows is null");
            Database.ExecuteNonQuery("update sheet set Cols = 10 where cols is null");
        }

        #endregion
    }
}
