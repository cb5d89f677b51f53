/*
 * Attaches a replication trigger to each of the three employee lookup tables, passing each table
 * name with its matching ReplicatedEntityType. The tables must already exist from
 * AddEmployeeTables.
 */
using System;
using Migrator.Framework;
using  Galtefen.JSMS.Business.Database.Changes._2020;
using Galtefen.Charm.Objects.Specs.System;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 9, 25, 15, 30, 10)]
    public class ReplicateEmployeeTables : Migration
    {
        public override void Up()
        {
            RepV3MigrationHelper.AddReplicationTrigger(Database, "EmployeeGender", ReplicatedEntityType.EmployeeGender, true);
            RepV3MigrationHelper.AddReplicationTrigger(Database, "EmployeeType", ReplicatedEntityType.EmployeeType, true);
            RepV3MigrationHelper.AddReplicationTrigger(Database, "EmployeePosition", ReplicatedEntityType.EmployeePosition, true);

        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
