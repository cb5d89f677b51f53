/*
 * Creates AllowedInternationalAddressCombinations, a table of country, province, city and
 * municipality id combinations, each with a fiscal code and a description. Foreign keys tie each
 * id to its table, and a unique constraint forbids repeating a combination.
 */
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
    [Migrator.Framework.Migration(2022, 7, 21, 4, 0, 0)]
    public class AllowedInternationalAddressCombinationsTable : Migrator.Framework.Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.AddTable("AllowedInternationalAddressCombinations",
                new Migrator.Framework.Column("id", DbType.Int32, Migrator.Framework.ColumnProperty.PrimaryKeyWithIdentity),
                new Migrator.Framework.Column("Country_Id", DbType.Int32),
                new Migrator.Framework.Column("ProvinceId", DbType.Int32),
                new Migrator.Framework.Column("CityInternatinalId", DbType.Int32),
                new Migrator.Framework.Column("MunicipalityId", DbType.Int32),
                new Migrator.Framework.Column("FiscalCode", DbType.String, 20),
                new Migrator.Framework.Column("Descrip", DbType.String, 255),
                new Migrator.Framework.Column("version", DbType.Int32));
            // Each foreign key is added after the table exists. Country, Province,
            // CityInternational and Municipalities must already exist with an id column.
            Database.AddForeignKey("FK_Allow_Country", "AllowedInternationalAddressCombinations", "Country_Id", "Country", "id");
            Database.AddForeignKey("FK_Allow_ProvinceId", "AllowedInternationalAddressCombinations", "ProvinceId", "Province", "id");
            Database.AddForeignKey("FK_Allow_CityIId", "AllowedInternationalAddressCombinations", "CityInternatinalId", "CityInternational", "id");
            Database.AddForeignKey("FK_Allow_MunicipalityId", "AllowedInternationalAddressCombinations", "MunicipalityId", "Municipalities", "id");
            // SQL Server's UNIQUE constraint treats NULLs as equal, so two rows with the same ids
            // and a NULL in the same place also clash.
            Database.ExecuteNonQuery("ALTER TABLE AllowedInternationalAddressCombinations ADD CONSTRAINT UQ_Combination  UNIQUE(Country_Id, ProvinceId,CityInternatinalId,MunicipalityId)");

        }
    }
}
