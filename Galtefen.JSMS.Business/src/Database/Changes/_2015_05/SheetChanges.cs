/*
 * Switches sheetItem from an integer product reference to a productGid GUID. Up drops pictureUrl,
 * adds productGid, fills it from product.gid through the old product column, and then removes the
 * old foreign key, index and product column.
 */
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_05
{
    [Migration(2015, 05, 21, 11, 11, 0)]
    public class SheetChanges : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.RemoveColumn("sheetItem","pictureUrl");
            Database.AddColumn("sheetItem","productGid",DbType.Guid);
            // The copy needs the product column for its join, so it must run before that column is
            // removed. The check skips the copy where the column is absent.
            if (Database.ColumnExists("sheetItem","product"))
            {
                Database.ExecuteNonQuery(@"
update sheetItem
set productGid = p.gid
from sheetItem si
join product p on p.id = si.product
");
            }
            Database.RemoveForeignKey("sheetitem","fk_sheetItem_product");
            Database.ExecuteNonQuery(@"
            IF EXISTS(SELECT * FROM sys.indexes WHERE object_id = object_id('dbo.SheetItem') AND NAME ='iproduct_SheetItem')
                DROP INDEX SheetItem.iproduct_SheetItem
");
            Database.RemoveColumn("sheetItem","product");

        }

        #endregion
    }
}
