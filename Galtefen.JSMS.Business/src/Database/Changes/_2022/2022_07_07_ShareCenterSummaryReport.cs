/*
 * Three small schema migrations. Province gains a FiscalCode string of up to 20 characters,
 * CustomerAddress gains an Int32 Municipality column, and a Municipalities table is created.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022
{
    [Migration(2022, 7, 8, 1, 00, 0)]
    public class ProvinceChange : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("Province", new Column("FiscalCode", System.Data.DbType.String, 20));
        }
    }

    [Migration(2022, 7, 8, 5, 1, 0)]
    public class CustomerAddressChange : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            // The column is a plain integer; no foreign key to Municipalities is declared here.
            Database.AddColumn("CustomerAddress", new Column("Municipality", System.Data.DbType.Int32));
        }
    }

    [Migration(2022, 7, 7, 1, 0, 0)]
    public class MunicipalitiesTable : Migrator.Framework.Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {

            Database.AddTable(
                "Municipalities",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("name", DbType.String, 255),
                new Column("fiscalCode", DbType.String, 255),
                new Column("gid", DbType.Guid),
                new Column("version", DbType.Int32)
                );

            // The constraint covers name and fiscalCode together, so two municipalities may share
            // a name when their fiscal codes differ, but not when both values match.
            Database.AddUniqueConstraint("IX_UQ_MUNICIPALITY", "Municipalities", "name", "fiscalCode");
        }
    }
}
