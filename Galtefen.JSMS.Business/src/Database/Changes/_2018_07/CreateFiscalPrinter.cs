/*
 * Creates the FiscalPrinter table, which gives each printer a guid, a name and a network address
 * and port.
 */
using Migrator.Framework;

using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{

    /// <summary>
    /// Crea tabla de impresoras
    /// </summary>
    [Migration(2018, 7, 30, 10, 49, 23)]
    public class CreateFiscalPrinter : Migration
    {
        public override void Up()
        {
            // ipAddress is stored as text of up to 500 characters. Port is an integer, and nothing
            // checks its range.
            Database.AddTable("FiscalPrinter",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("version", DbType.Int32),
                 new Column("gid", DbType.Guid),
                 new Column("name", DbType.String, 500),
                 new Column("ipAddress", DbType.String, 500),
                 new Column("port", DbType.Int32)
                );
        }

        public override void Down()
        {
        }
    }
}
