/*
 * Registers replication triggers for the policy tables. Policy and CustomerPolicyStatus are
 * registered as entities. PolicyText and CustomerPolicyStatusLog are registered as child tables
 * tagged with their parent's entity type.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_09
{	
	[Migration(2021,10,04,20,11,00)]
	public class PoliciesLearnToReplicate : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			RepV3MigrationHelper.AddReplicationTrigger(Database, "Policy", ReplicatedEntityType.Policy, true);
			// Sep_AddPoliciesStuff, with an earlier version stamp, creates all four tables. Each
			// child passes the column that holds its parent's id.
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "PolicyText", "policyId", ReplicatedEntityType.Policy);
			
			RepV3MigrationHelper.AddReplicationTrigger(Database, "CustomerPolicyStatus", ReplicatedEntityType.CustomerPolicyStatus, true);
			RepV3MigrationHelper.AddChildTableReplicationTrigger(Database, "CustomerPolicyStatusLog", "customerPolicyStatusId", ReplicatedEntityType.CustomerPolicyStatus);
			
		}
	}
	
}
