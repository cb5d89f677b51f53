/*
 * Up adds a userCode string column of up to 20 characters to the User table.
 */
using System;

using System.Data;

using Migrator.Framework;
using Galtefen.JSMS.Business.Database;

namespace Galtefen.JSMS.Business.Database.Changes._2016_09
{
    [Migration(2016, 9, 27, 13, 12, 0)]
    public class AddUserCodeToUser : Migration
    {
        public override void Up()
        {
            Database.AddColumn("User", "userCode", DbType.String, 20);
        }

        public override void Down()
        {
            // Down throws, so rolling back cannot pass this version.
            throw new NotImplementedException();
        }

    }
}
