/*
 * Registers a migration version whose Up and Down both do nothing, so applying it changes no
 * schema.
 */
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021, 06, 18, 05, 05, 05)]
	public class UnlockCustomerRule : Migration
	{ 
		public override void Down()
		{
		}
		
		public override void Up()
		{
		}
	}
}
