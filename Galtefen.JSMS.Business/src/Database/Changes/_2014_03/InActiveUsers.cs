/*
 * Adds an inActive flag to user with a false default and sets it to 0 on every existing row, so
 * all current users start active.
 */
using System;
using Migrator.Framework;
using Galtefen.Charm.Objects;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2014_03
{
    [Migration(2014, 3, 6, 18, 0, 0)]
    public class InActiveUsers : Migration
    {
        public override void Up()
        {
            this.Database.AddColumn("user", "inActive", DbType.Boolean, false);

            this.Database.ExecuteNonQuery("UPDATE [USER] SET INACTIVE = 0");
        }

        public override void Down()
        {

        }

    }

}
