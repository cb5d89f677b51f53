/*
 * Adds a Guid gid and a DateTime replicatedTIme column to both PRODUCTCATEGORY and
 * PRODUCTDEPARTMENT, the same kind of pair ProductAttribute carries.
 */
using Migrator;
using Migrator.Framework;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2013_11
{
    [Migration(2013, 1, 2, 12, 00, 22)]
    public class CleanUpCrap : Migration
    {
        public override void Up()
        {

            Database.AddColumn("PRODUCTCATEGORY", "gid", DbType.Guid);
            Database.AddColumn("PRODUCTCATEGORY", "replicatedTIme", DbType.DateTime);
            Database.AddColumn("PRODUCTDEPARTMENT", "gid", DbType.Guid);
            Database.AddColumn("PRODUCTDEPARTMENT", "replicatedTIme", DbType.DateTime);
        }

        public override void Down()
        {

        }

    }
}
