/*
 * Adds a cloudRevTime date-time column to both the ProductClassification and the ProductAttribute
 * tables. It changes no existing data.
 */
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migrator.Framework.Migration(2020,7,29,16,5,1)]
    public class AddCloudManagedFieldsToAttributesAndClassifications : Migrator.Framework.Migration
    {
        public override void Down()
        {

        }

        public override void Up()
        {
            Database.AddColumn("ProductClassification", "cloudRevTime", DbType.DateTime);
            Database.AddColumn("ProductAttribute", "cloudRevTime", DbType.DateTime);
        }
    }
}
