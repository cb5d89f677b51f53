/*
 * Creates the Realm table, with an identity primary key id, a version number, two GUID columns and
 * a name.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_01
{
    [Migration(2019,2,13,1,1,1)]
    public class AddRealmTable : Migration
    {
        public override void Up()
        {
            // realmName is limited to 1000 characters, and no foreign key links storeGid or
            // realmGid to other tables.
            Database.AddTable("Realm",
                              new Column("id",DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                              new Column("version",DbType.Int32),
                              new Column("storeGid",DbType.Guid),
                              new Column("realmGid",DbType.Guid),
                              new Column("realmName",DbType.String, 1000));
        }

        public override void Down()
        {
        }
    }
}
