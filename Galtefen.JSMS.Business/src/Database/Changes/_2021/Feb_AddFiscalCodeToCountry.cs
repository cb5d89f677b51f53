/*
 * Adds a fiscalCode string column to Country without backfilling existing rows. Down is empty, so
 * a rollback keeps the column.
 */
using System;
using System.Data;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	[Migration(2021,02,25,01,01,01)]
	public class Feb_AddFiscalCodeToCountry : Migration
	{
        public override void Down()
        {
        }

        public override void Up()
        {
			Database.AddColumn("Country", "fiscalCode", DbType.String);
		}
	}
}
