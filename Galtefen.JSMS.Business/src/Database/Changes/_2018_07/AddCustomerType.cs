/*
 * Adds an integer customerType column to Customer. Nothing updates existing customers afterwards,
 * so their value stays empty.
 */
using Migrator.Framework;
namespace Galtefen.JSMS.Business.Database.Changes._2018_07
{
    [Migration(2018, 7, 30, 16, 01, 00)]
    public class AddCustomerType : Migration
    {
        public override void Up()
        {
            Database.AddColumn("Customer", "customerType", System.Data.DbType.Int32);
        }

        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
