/*
 * Creates the CustomerTaxType lookup table, which has a description, code, fiscal code, active
 * flag, revision columns and audit columns. It then gives Customer a customerTaxTypeId column that
 * points into that table through a foreign key.
 */
using Migrator.Framework;

using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{

    /// <summary>
    /// Crea tabla de tipos de impuesto de clientes
    /// </summary>
    [Migration(2018, 7, 30, 10, 49, 04)]
    public class CreateCustomerTaxTypeEntity : Migration
    {
        public override void Up()
        {


            // The columns match CustomerIdDocumentType exactly. Code values have no uniqueness
            // check.
            Database.AddTable("CustomerTaxType",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("version", DbType.Int32),
                 new Column("rev", DbType.Int32),
                 new Column("revTime", DbType.String, 100),
                 new Column("gid", DbType.Guid),
                 new Column("descrip", DbType.String, 400),
                 new Column("code", DbType.String, 400),
                 new Column("fiscalCode", DbType.String, 400),
                 new Column("isActive", DbType.Boolean),
                 new Column("modifiedBy", DbType.Int32),
                 new Column("modifiedTime", DbType.DateTime),
                 new Column("createdBy", DbType.Int32),
                 new Column("createdTime", DbType.DateTime),
                 new Column("comments", DbType.String)
            )
;
            // This column starts out empty for every existing customer, which the foreign key
            // allows.
            Database.AddColumn("Customer", "customerTaxTypeId", DbType.Int32);
            // This must run after both the table and the column exist. Once it is in place, every
            // non-null customerTaxTypeId must match a CustomerTaxType id.
            Database.AddForeignKey("FK_Customer_IdTaxType", "Customer", "customerTaxTypeId", "CustomerTaxType", "id");
        }

        public override void Down()
        {
        }
    }
}
