/*
 * Adds an integer taxCalculationMethod column to Invoice with no default, so existing invoices
 * hold no value until one is written. Down is empty.
 */
using System;
using System.Data;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Database.Changes._2020;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2021_05
{
	[Migration(2021,07,07,13,25,3)]
	public class Jul_AddTaxCalculationTypeToInvoice : Migration
	{
		public override void Down()
		{
		}

		public override void Up()
		{
			Database.AddColumn("Invoice", "taxCalculationMethod", DbType.Int32);
		}
	}
}
