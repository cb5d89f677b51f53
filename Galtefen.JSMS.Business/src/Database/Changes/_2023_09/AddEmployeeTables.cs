/*
 * Creates EmployeeGender, EmployeeType and EmployeePosition with the same columns: an identity id,
 * a gid, a name of up to 600 characters, an isCloudManaged flag that defaults to false,
 * cloudRevTime and version. ReplicateEmployeeTables later attaches replication triggers to these
 * three tables, so they must exist first.
 */
using System;
using Migrator.Framework;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2023_09
{
    [Migration(2023, 9, 19, 15, 30, 10)]
    public class AddEmployeeTables : Migration
    {
        public override void Up()
        {
            Database.AddTable("EmployeeGender",                
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("gid", DbType.Guid),
    
                new Column("name", DbType.String, 600),
                new Column("isCloudManaged", DbType.Boolean, false),
                new Column("cloudRevTime", DbType.DateTime),
                new Column("version", DbType.Int32));

            // This table has the same columns as EmployeeGender and EmployeePosition, so a change
            // to one table's shape needs to be made in the other two as well.
            Database.AddTable("EmployeeType",                
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("gid", DbType.Guid),
    
                new Column("name", DbType.String, 600),
                new Column("isCloudManaged", DbType.Boolean, false),
                new Column("cloudRevTime", DbType.DateTime),
                new Column("version", DbType.Int32));

            Database.AddTable("EmployeePosition",                
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("gid", DbType.Guid),
    
                new Column("name", DbType.String, 600),
                new Column("isCloudManaged", DbType.Boolean, false),
                new Column("cloudRevTime", DbType.DateTime),
                new Column("version", DbType.Int32));
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
