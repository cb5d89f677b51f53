/*
 * Sets invoice.FiscalDocumentNumberConcatenated to a string column of length 800 through
 * ChangeColumn; Down makes no change.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2022_04
{
    [Migration(2022, 5, 27, 2, 5, 5)]
    public class FiscalDocumentNumberConcatenatedLength : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.ChangeColumn("invoice",new Column("FiscalDocumentNumberConcatenated", DbType.String,800));
        }
    }
}
