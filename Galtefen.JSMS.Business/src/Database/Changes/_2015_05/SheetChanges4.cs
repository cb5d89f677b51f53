/*
 * Gives every Book and Sheet row a GUID. Up adds a gid column to each table, then assigns newid()
 * to each row whose gid is null, so every existing row gets its own distinct value.
 */
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_05
{
    [Migration(2015, 05, 21, 14, 11, 0)]
    public class SheetChanges4 : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("Book","gid",DbType.Guid);
            Database.AddColumn("Sheet","gid",DbType.Guid);
            
            Database.ExecuteNonQuery("update book set gid = newid() where gid is null");
            Database.ExecuteNonQuery("update sheet set gid = newid() where gid is null");

        }

        #endregion
    }
}
