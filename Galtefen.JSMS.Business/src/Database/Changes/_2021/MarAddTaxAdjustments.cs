/*
 * Adds two per-unit tax adjustment columns of Currency type to InvoiceDetail, one for the primary
 * tax and one for the secondary tax. Down is empty.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2021
{
	using System.Data;

	using Migrator.Framework;

	[Migration(2021, 3, 29, 19, 11, 02)]
	public class MarAddTaxAdjustments : Migration
	{
		public override void Up()
		{
			this.Database.AddColumn("InvoiceDetail", "unitTaxAdjustment", DbType.Currency);
			this.Database.AddColumn("InvoiceDetail", "unitSecondaryTaxAdjustment", DbType.Currency);
		}

		public override void Down()
		{
		}
	}
}
