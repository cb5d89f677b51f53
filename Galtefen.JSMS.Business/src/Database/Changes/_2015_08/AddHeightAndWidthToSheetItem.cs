/*
 * Adds Height and Width integer columns to SheetItem and then sets both to 1 on every row. The
 * trailing 1 passed to AddColumn fills its size argument, so it is the update that actually writes
 * the values.
 */
using System;
using System.Web;
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_08
{
    [Migration(2014,27,8,17,68,0)]
    public class AddHeightAndWidthToSheetItem : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("SheetItem","Height",DbType.Int32,1);
            Database.AddColumn("SheetItem","Width",DbType.Int32,1);

            Database.ExecuteNonQuery("update sheetitem set height=1, width=1");
        }

        #endregion
    }
}
