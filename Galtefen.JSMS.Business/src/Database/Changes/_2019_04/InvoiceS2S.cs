/*
 * Adds four s2s columns to Invoice: a flag, a source string, a received date-time and a rev
 * string. Both strings are limited to 300 characters.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 5, 16, 14, 47, 1)]
    public class InvoiceS2S : Migration
    {
        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("Invoice", "s2s", DbType.Boolean);
            Database.AddColumn("Invoice", "s2sSource", DbType.String,300);
            Database.AddColumn("Invoice", "s2sRecvDatetime", DbType.DateTime);
            Database.AddColumn("Invoice", "s2sRev", DbType.String, 300);
        }
    }
}
