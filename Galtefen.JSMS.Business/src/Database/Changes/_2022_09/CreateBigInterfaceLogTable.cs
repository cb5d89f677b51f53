/*
 * Schema migration that creates the BigInterfaceLog table, keyed by an identity id, with a
 * version, a run time, a from and to report date, a vendor and a file name.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_09
{
    /// <summary>
    /// TASK #8097: interfazJAVA. Ahora el Java de importar reportes de trafico se llama bigInterface. 
    /// </summary>
    [Migration(2022, 9, 8, 20, 37, 1)]
    public class CreateBigInterfaceLogTable : Migration
    {
        public override void Up()
        {            
            // ToLower stores the column names as runtime, fromreportdate, toreportdate, vendor and
            // filename, so queries on a case-sensitive collation have to use those lower-case
            // names.
            Database.AddTable("BigInterfaceLog",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("version", DbType.Int32),                
                new Column("RunTime".ToLower(), DbType.DateTime),
                new Column("FromReportDate".ToLower(), DbType.DateTime),
                new Column("ToReportDate".ToLower(), DbType.DateTime),
                new Column("Vendor".ToLower(), DbType.String),
                new Column("FileName".ToLower(), DbType.String)
            );
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
