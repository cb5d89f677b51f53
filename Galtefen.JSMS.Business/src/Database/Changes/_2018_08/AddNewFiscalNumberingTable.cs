/*
 * Creates CharmInvoiceFiscalDocumentNumbering. Each row is a numbering series with a required
 * code, an optional prefix and suffix, a leading zero setting and the next number to hand out.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_08
{


    [Migration(2018, 09, 17, 11, 49, 00)]
    public class AddNewFiscalNumberingTable : Migration
    {
        public override void Up()
        {
            // code is the only column marked NotNull, so a series must always have one. The other
            // columns may be left empty.
            Database.AddTable("CharmInvoiceFiscalDocumentNumbering",
                                       new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                                       new Column("version", DbType.Int32),
                                       new Column("code", DbType.String, 400, ColumnProperty.NotNull),
                                       new Column("prefix", DbType.String, 400),
                                       new Column("suffix", DbType.String, 400),
                                       new Column("leadingZero", DbType.Int32),
                                       new Column("nextNumberToUse", DbType.Int32)

                                       );
            // The unique constraint means two series cannot share a code. An insert or update that
            // repeats an existing code is rejected, so code can serve as the lookup key for a
            // series.
            Database.AddUniqueConstraint("UQ_CharmInvoiceFiscalDocumentNumbering_Code", "CharmInvoiceFiscalDocumentNumbering",
                                new string[] { "Code" });


        }

        public override void Down()
        {
            throw new NotImplementedException();
        }


    }
}
