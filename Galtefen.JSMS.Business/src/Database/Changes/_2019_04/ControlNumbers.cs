/*
 * Adds controlNumber and authorizationNumber to Invoice as strings of up to 300 characters each.
 */
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_04
{
    [Migration(2019, 5, 2, 14, 47, 0)]
    public class ControlNumbers : Migration
    {
        public override void Down()
        {
            throw new System.NotImplementedException();
        }

        public override void Up()
        {
            Database.AddColumn("Invoice", "controlNumber", DbType.String,300);
            Database.AddColumn("Invoice", "authorizationNumber", DbType.String,300);
        }
    }
}
