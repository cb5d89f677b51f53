/*
 * Creates the policy schema. Policy holds uniquely coded policies, and PolicyText holds numbered
 * versions of a policy's HTML. CustomerPolicyStatus keeps one row per customer and policy, with
 * the PolicyText used, opt-in state and an optional signature. CustomerPolicyStatusLog keeps
 * messages for each status row. Each table is created before the keys and constraints that refer
 * to it. The nvarchar(max) and varbinary(MAX) columns are added with raw SQL once their tables
 * exist.
 */
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2021_09
{
    [Migration(2021,09,07,13,25,3)]
	public class Sep_AddPoliciesStuff : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			//Policy - a unique Policy
			Database.AddTable("Policy",
				new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
				new Column("code", DbType.String, 1000),
				new Column("title", DbType.String, 1000),
				new Column("isActive", DbType.Boolean),
				new Column("requiresSignature", DbType.Boolean),
				new Column("modifiedBy", DbType.Int32),
				new Column("modifiedTime", DbType.DateTime),
				new Column("createdBy", DbType.Int32),
				new Column("createdTime", DbType.DateTime),
				new Column("comments", DbType.String),
				new Column("version", DbType.Int32)
			);
			
			// Two policies can't share a code, so a second insert with the same code fails.
			Database.AddUniqueConstraint("UQ_PolicyCode", "Policy", "code");
			
			//PolicyText - a version of a Policy
			Database.AddTable("PolicyText",
				new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
				new Column("policyId", DbType.Int32, ColumnProperty.NotNull),
				new Column("policyTextVersion", DbType.Int32, ColumnProperty.NotNull, 0),
				new Column("modifiedBy", DbType.Int32),
				new Column("modifiedTime", DbType.DateTime),
				new Column("createdBy", DbType.Int32),
				new Column("createdTime", DbType.DateTime),
				new Column("comments", DbType.String),
				new Column("version", DbType.Int32)
			);
			
			// Added after AddTable, as raw SQL, so that the column is exactly nvarchar(max).
			Database.ExecuteNonQuery("ALTER TABLE PolicyText ADD policyHtml nvarchar(max)");
			
			Database.AddForeignKey("FK_PolicyPolicyText", "PolicyText", "policyId", "Policy", "id");
			
			// Versions are unique within a policy, not globally. Policy 1 and policy 2 can each
			// have version 0, but policy 1 can't have two version 0 rows.
			Database.AddUniqueConstraint("UQ_PolicyTextPolicyVersion", "PolicyText", "policyId", "policyTextVersion");
			
			//CustomerPolicyStatus - Status of a PolicyText for a Customer
			Database.AddTable("CustomerPolicyStatus", 
				new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
				new Column("customerId", DbType.Int32, ColumnProperty.NotNull),
				new Column("policyId", DbType.Int32, ColumnProperty.NotNull),
				new Column("policyTextId", DbType.Int32, ColumnProperty.NotNull),
				new Column("state", DbType.Int32),
				new Column("policyShownDate", DbType.DateTime),
				new Column("policyOptInDate", DbType.DateTime),
				new Column("policyOptOutDate", DbType.DateTime),
				new Column("isCurrentlyOptedIn", DbType.Boolean, ColumnProperty.NotNull, false),
				new Column("needsToBeShown", DbType.Boolean, ColumnProperty.NotNull, true),
				new Column("version", DbType.Int32)
			);

			// Raw SQL gives the signature column the exact type varbinary(MAX). It stays null
			// until a signature is stored.
			Database.ExecuteNonQuery("ALTER TABLE CustomerPolicyStatus ADD customerSignature varbinary(MAX)");
			
			Database.AddForeignKey("FK_CustomerPolicyStatus_Customer", "CustomerPolicyStatus", "customerId", "Customer", "id");
			Database.AddForeignKey("FK_CustomerPolicyStatus_Policy", "CustomerPolicyStatus", "policyId", "Policy", "id");
			Database.AddForeignKey("FK_CustomerPolicyStatus_PolicyText", "CustomerPolicyStatus", "policyTextId", "PolicyText", "id");
			
			// One status row per customer and policy: a customer can't hold two rows for the same
			// policy, even for different PolicyText versions.
			Database.AddUniqueConstraint("UQ_CustomerPolicyStatus", "CustomerPolicyStatus", "customerId", "policyId");
			
			//CustomerPolicyStatusLog - a log
			Database.AddTable("CustomerPolicyStatusLog",
				new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
				new Column("customerPolicyStatusId", DbType.Int32, ColumnProperty.NotNull),
				new Column("message", DbType.String, 2000),
				new Column("timeStamp", DbType.DateTime),
				new Column("version", DbType.Int32)
			);
			
			// Log rows require an existing status row, since customerPolicyStatusId is both
			// NotNull and a foreign key.
			Database.AddForeignKey("FK_CustomerPolicyStatusLog_CustomerPolicyStatus", "CustomerPolicyStatusLog", "customerPolicyStatusId", "CustomerPolicyStatus", "id");
		}
	}
}
