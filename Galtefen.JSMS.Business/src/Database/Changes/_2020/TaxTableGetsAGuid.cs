/*
 * Gives TaxTable a gid column that defaults to newid(), and then fills that column for every
 * existing row.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects.Specs.System;
using System;
using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2020 {

	[Migration(2020, 2, 10, 16, 36, 0)]
	public class TaxTableGetsAGuid : Migration{

		public override void Up() {
			Database.AddColumn("TaxTable", "gid", DbType.Guid, "newid()");
			// The default covers later inserts; this update gives each existing row its own GUID,
			// since newid() is evaluated per row.
			Database.ExecuteNonQuery("UPDATE TaxTable set GID = newid()");
		}

		public override void Down() {
			
		}
	}
}
