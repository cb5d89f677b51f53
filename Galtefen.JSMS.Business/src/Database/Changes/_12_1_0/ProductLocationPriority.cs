/*
 * Adds an Int32 batchPullPriority column to ProductLocation; the 10 is passed as AddColumn's size
 * argument, not as a default value.
 */
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._12_1_0
{
    [Migration(2012, 1, 3, 15, 14, 12)]
    public class ProductLocationPriority : Migration
    {
        public override void Up()
        {
            Database.AddColumn("ProductLocation" , "batchPullPriority" , DbType.Int32 , 10);
        }

        public override void Down()
        {
        }
    }
}
