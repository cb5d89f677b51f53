/*
 * Creates the CustomerIdDocumentType lookup table, which holds a description, code, fiscal code,
 * active flag, revision columns and audit columns. It then links each Customer to one row of that
 * table through a new nullable column that has a foreign key.
 */
using Migrator.Framework;

using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{

    /// <summary>
    /// Crea tabla de Id de clientes
    /// </summary>
    [Migration(2018, 7, 30, 10, 49, 03)]
    public class CreateCustomerIdDocTypeEntity : Migration
    {
        public override void Up()
        {


            // The code and fiscalCode columns are plain text and have no unique constraint, so
            // duplicate codes are accepted.
            Database.AddTable("CustomerIdDocumentType",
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
                );
            // Existing customers get no value here, and a null value passes the foreign key check
            // below.
            Database.AddColumn("Customer", "customerIdDocumentTypeId", DbType.Int32);
            // The order matters: the table and the column must both exist before the key is added.
            // Afterwards, any non-null customerIdDocumentTypeId must match an existing
            // CustomerIdDocumentType id, or the insert or update is rejected.
            Database.AddForeignKey("FK_Customer_IdDocumentType", "Customer", "customerIdDocumentTypeId", "CustomerIdDocumentType", "id");
        }

        public override void Down()
        {
        }
    }
}
