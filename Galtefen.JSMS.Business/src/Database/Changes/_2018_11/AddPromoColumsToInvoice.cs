/*
 * Creates InvoiceDetailPromotion. Each row ties one promotion to one invoice line and records the
 * promotion code, the discount amount, a sequence number and a stack order.
 */
using Migrator.Framework; using System.Data;

namespace Galtefen.JSMS.Business.Database.Changes._2018_11 {
    /// <summary>
    /// Agrega promo detail a promociones de linea de factura
    /// </summary>
    [Migration(2018, 11, 13, 1, 1, 1)]
    public class AddPromoColumsToInvoice : Migration {
        public override void Up() {
            // Column names are lowercased, so DiscountAmount becomes discountamount.
            // invoiceDetailId is a plain integer with no foreign key, so nothing checks that the
            // invoice line exists or removes rows when it is deleted.
            Database.AddTable("InvoiceDetailPromotion",
                 new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                 new Column("version", DbType.Int32),
                 new Column("invoiceDetailId", DbType.Int32),
                 new Column("Gid".ToLower(), DbType.Guid),
                 new Column("Code".ToLower(), DbType.String, 100),
                 new Column("DiscountAmount".ToLower(), DbType.Decimal),
                 new Column("PromotionGid".ToLower(), DbType.Guid),
                 new Column("Sequence".ToLower(), DbType.Int32),
                 new Column("StackOrder".ToLower(), DbType.Int32)
                );




        }

        public override void Down() {
            throw new System.NotImplementedException();
        }
    }
}
