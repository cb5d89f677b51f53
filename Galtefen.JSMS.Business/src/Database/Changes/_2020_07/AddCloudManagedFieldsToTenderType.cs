/*
 * Adds two columns to TenderType: a cloudRevTime date-time, the same column the previous migration
 * gives classifications and attributes, and an isCloudManaged boolean.
 */
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migrator.Framework.Migration(2020, 7, 29, 16, 5, 2)]
    public class AddCloudManagedFieldsToTenderType : Migrator.Framework.Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.AddColumn("TenderType", "cloudRevTime", DbType.DateTime);
            Database.AddColumn("TenderType", "isCloudManaged", DbType.Boolean);
        }
    }
}
