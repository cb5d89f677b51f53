/*
 * Adds a secondary client identifier and a secondary ID-document type to Customer, beside the
 * primary pair. Down is empty, so the columns stay after a rollback.
 */
using System;
using System.Data;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021,04,06,01,01,01)]
	public class Apr_AddSecondaryIdToCustomer : Migration
	{
        public override void Down()
        {
        }

        public override void Up()
        {
			Database.AddColumn("Customer", "secondaryClientId", DbType.String);
			Database.AddColumn("Customer", "secondaryCustomerIdDocumentTypeId", DbType.Int32);
			// The key needs the type column added just above, so these steps can't be reordered;
			// any value stored there must match a CustomerIdDocumentType id.
			Database.AddForeignKey("FK_Customer_SecCustomerIdDocType", "Customer", "secondaryCustomerIdDocumentTypeId", "CustomerIdDocumentType", "id");
		}
	}
}
