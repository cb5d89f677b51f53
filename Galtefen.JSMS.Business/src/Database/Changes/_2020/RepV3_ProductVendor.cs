/*
 * Registers ProductVendor for replication together with three child tables, then removes
 * twenty-six columns from ProductVendor. Among them are listing flags, FTP connection settings and
 * EDI GS and ISA header fields.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {
	[Migration(2020, 5, 6, 9, 46, 0)]
	public class RepV3_ProductVendor : Migration{
		public override void Up() {
			RepV3MigrationHelper.AddReplicationTrigger(Database, "ProductVendor", ReplicatedEntityType.ProductVendor);
			// Each child table links back through a different column (vendor, vendor_id,
			// PRoductVendors), and each call must name the column that table really has.
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductVendorAddress", "vendor", ReplicatedEntityType.ProductVendor);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductVendorShippingAddress", "vendor_id", ReplicatedEntityType.ProductVendor);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "ProductVendorProductCategory", "PRoductVendors", ReplicatedEntityType.ProductVendor);

			// availableWeb and _availableWeb are two separate columns, and both are dropped.
			Database.RemoveColumn("ProductVendor", "availableWeb");
			Database.RemoveColumn("ProductVendor", "stockMode");
			Database.RemoveColumn("ProductVendor", "_availableWeb");
			Database.RemoveColumn("ProductVendor", "keywords");
			Database.RemoveColumn("ProductVendor", "callToOrder");
			Database.RemoveColumn("ProductVendor", "replicatedTime");
			Database.RemoveColumn("ProductVendor", "serialNumber");

			// Dropping these columns deletes the FTP host, user name, password and folder values
			// stored for each vendor; Down restores nothing.
			Database.RemoveColumn("ProductVendor", "ftpHost");
			Database.RemoveColumn("ProductVendor", "ftpUsername");
			Database.RemoveColumn("ProductVendor", "ftpPassword");
			Database.RemoveColumn("ProductVendor", "ftpOutboxFolder");
			Database.RemoveColumn("ProductVendor", "ftpInboxFolder");
			Database.RemoveColumn("ProductVendor", "ediAvailable");

			// GS and ISA are the group and interchange header segments of an X12 EDI envelope;
			// these columns held per-vendor values for those headers.
			Database.RemoveColumn("ProductVendor", "ediGSVersionNumber");
			Database.RemoveColumn("ProductVendor", "ediGSAgencyCode");
			Database.RemoveColumn("ProductVendor", "ediGSReceiverCode");
			Database.RemoveColumn("ProductVendor", "ediGSIdentifierCode");

			Database.RemoveColumn("ProductVendor", "ediISAReceiverId");
			Database.RemoveColumn("ProductVendor", "ediISAReceiverQualifier");
			Database.RemoveColumn("ProductVendor", "ediISASecurityInformation");
			Database.RemoveColumn("ProductVendor", "ediISASecurityQualifier");
			Database.RemoveColumn("ProductVendor", "ediISAAuthorizationInformation");
			Database.RemoveColumn("ProductVendor", "ediISAAuthorizationQualifier");
			// Every drop in this method is unconditional, so each named column must exist when the
			// migration runs.
			Database.RemoveColumn("ProductVendor", "Rev");
			Database.RemoveColumn("ProductVendor", "RevTime");
			Database.RemoveColumn("ProductVendor", "CharmSysCloudVendorGid");
		}
		public override void Down() {

		}
	}
}
