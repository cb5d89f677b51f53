/*
 * Adds a nationality column to Customer and three free-form text columns, customField1 to
 * customField3, to Invoice. Each column is limited to 400 characters, and no existing rows are
 * filled in.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2018_01
{

    [Migration(2018, 01, 31, 10, 49, 03)]
    public class AddElSalvadorAirportColumns : Migration
	{
		public override void Up()
        {
            Database.AddColumn("Customer", "nationality", DbType.String,400);
            Database.AddColumn("Invoice", "customField1", DbType.String, 400);
            Database.AddColumn("Invoice", "customField2", DbType.String, 400);
            Database.AddColumn("Invoice", "customField3", DbType.String, 400);

        }

		public override void Down()
        {

        }
	}
}
