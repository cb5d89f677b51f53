/*
 * Adds foreign key FK_LocationId so that each invoiceDetail.productLocationId must match a
 * productLocation.id.
 */
using Migrator;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_06
{
    [Migration(2013, 06, 07, 17, 27)]
    public class InvoiceDetailFKConstraintToProductLocation : Migration
    {
        public override void Up()
        {
            Database.AddForeignKey("FK_LocationId", "invoiceDetail", "productLocationId", "productLocation", "id");
        }

        public override void Down()
        {
        }
    }
}
