/*
 * Creates the Goal table and an EmployeeGoal table whose rows point at a Goal and a User, then two
 * later migrations adjust EmployeeGoal by adding a version column and removing SortOrder. Goal
 * keeps two groups of settings, EP-prefixed and SG-prefixed, each with its own calendar-type
 * number, and both tables carry gid and audit columns.
 */
using System;
using System.Runtime;

using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2019_08
{
    [Migration(2019, 8, 6, 11, 2, 8)]
    public class Goals : Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {


            // Most goal figures are nullable decimals, so a row can leave any single goal unset.
            // GoalMonth and the two calendar-type columns are created without a null setting.
            Database.AddTable("Goal",
                        new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                        new Column("GoalMonth", DbType.DateTime),
						new Column("EPCalendarType", DbType.Int32),
						new Column("EPNumOfEmployees", DbType.Int32, ColumnProperty.Null),
						new Column("EPPercentAboveSales", DbType.Decimal, ColumnProperty.Null),
						new Column("EPStoreFiscalOrGoal", DbType.Boolean, ColumnProperty.Null),
						new Column("EPPercentAboveStoreKPI", DbType.Decimal, ColumnProperty.Null),
						new Column("EPStretchGoalPercentAbove", DbType.Decimal, ColumnProperty.Null),
						new Column("SGCalendarType", DbType.Int32),
						new Column("SGSalesGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("SGADSGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("SGUPTGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("SGAURGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("SGConversionGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("SGPPCGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("SGFeaturedItemGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("gid", DbType.Guid),
						new Column("version", DbType.Int32),
						new Column("rev", DbType.Int32),
						new Column("RevTime", DbType.String, 100),
						new Column("modifiedBy", DbType.Int32),
						new Column("modifiedTime", DbType.DateTime),
						new Column("createdBy", DbType.Int32),
						new Column("createdTime", DbType.DateTime),
						new Column("comments", DbType.String)
                
                        );

			

			// GoalId and Employee are nullable, so an employee goal may exist without a parent
			// Goal or user. Unlike Goal, this table is created without version, rev or RevTime;
			// version arrives in the next migration.
			Database.AddTable("EmployeeGoal",
						new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
						new Column("GoalMonth",DbType.DateTime),
						new Column("SalesGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("SortOrder", DbType.Int32),
						new Column("ADSGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("UPTGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("AURGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("ConversionGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("PPCGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("FeaturedItemGoal", DbType.Decimal, ColumnProperty.Null),
						new Column("GoalId", DbType.Int32, ColumnProperty.Null),
						new Column("Employee", DbType.Int32, ColumnProperty.Null),
						new Column("gid", DbType.Guid),
						new Column("modifiedBy", DbType.Int32),
						new Column("modifiedTime", DbType.DateTime),
						new Column("createdBy", DbType.Int32),
						new Column("createdTime", DbType.DateTime),
						new Column("comments", DbType.String)

			);
			
			// Both keys are added after both tables exist, since the key to Goal needs Goal
			// created first. Non-null GoalId and Employee values must then match existing ids.
			Database.AddForeignKey("FK_Goal_EmployeeGoal", "EmployeeGoal", "GoalId", "Goal", "id");
			Database.AddForeignKey("FK_User_EmployeeGoal", "EmployeeGoal", "Employee", "User", "id");


		}
	  
    }

		[Migration(2019, 8, 7, 11, 2, 8)]
		public class EmployeeGoalAddVersionColumn : Migration
		{
			public override void Down()
			{
			}

			public override void Up()
			{
				
				// Adds version to EmployeeGoal only; Goal already received its version column when
				// it was created.
				Database.AddColumn("EmployeeGoal", new Column("version", DbType.Int32));
			}

		}

	[Migration(2019, 8, 8, 11, 2, 8)]
	public class RemoveSortOrderAddSortOrderColumn : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{

			// Only the removal happens here: the column and its stored values are dropped from
			// EmployeeGoal, and no column is added back.
			Database.RemoveColumn("EmployeeGoal", "SortOrder");
		}

	}
}
