/*
 * Adds a Gid column to CustomerCreditLog, CustomerMilestone and CustomerAddress and gives the rows
 * values.
 */
using System;
using System.Linq;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2020
{
    [Migration(2020, 2, 4, 12, 34, 1)]
    public class CleanupCustomerCreditLogADdGid : Migration
    {
        public override void Up()
        {   
           
                Database.AddColumn("CustomerCreditLog", "Gid", DbType.Guid);
            
              
                Database.AddColumn("CustomerMilestone", "Gid", DbType.Guid);
          
                Database.AddColumn("CustomerAddress", "Gid", DbType.Guid);

            // Every credit log and milestone row gets a fresh newid(). CustomerAddress rows with
            // no customer are deleted before their Gids are filled. The address update touches
            // only rows whose gid is still NULL.
            Database.ExecuteNonQuery("Update CustomerCreditLog set gid = newid()",6000);
            Database.ExecuteNonQuery("Update CustomerMilestone set gid = newid()",6000);
            Database.ExecuteNonQuery("Delete from CustomerADdress where customer is null",6000);
            Database.ExecuteNonQuery("Update CustomerAddress set gid = newid() where gid is null",6000);
        
        }

        public override void Down()
        {
        }
    }
}
