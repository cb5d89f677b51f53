/*
 * Adds InvoiceDetail.refKitProductDetailId with a foreign key back to InvoiceDetail itself, so one
 * invoice detail row can reference another row in the same table. Existing rows are not filled in.
 */
using Migrator.Framework;
using System.Data;


namespace Galtefen.JSMS.Business.Database.Changes._2015_04
{
    [Migration(2015, 04, 15, 14, 19, 0)]
    public class AddRefKitInvoiceDetailToInvoiceDetail : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
        }

        public override void Up()
        {
            Database.AddColumn("InvoiceDetail", "refKitProductDetailId", DbType.Int32);
            Database.AddForeignKey("FK_InvoiceDetail_RefKitProductDetailId", "InvoiceDetail", "refKitProductDetailId", "InvoiceDetail", "Id");
        }

        #endregion
    }
}
