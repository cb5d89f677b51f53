/*
 * Adds price levels: a PriceLevel table, a PriceLevelDetail table with a sales price and suggested
 * retail per product and level, and nullable PriceLevelId links from Invoice and Customer. All
 * tables and columns are created first and the foreign keys last, because each key needs both its
 * column and its target table to exist. Product, Invoice, Customer and InvoiceDetail must already
 * exist.
 */
using System;
using System.Data;
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2012_10
{
    [Migration(2012, 10, 15, 11, 17, 0)]
    public class PriceLevelChanges : Migration
    {
        public override void Up()
        {
            // gid and Title are NOT NULL, so every price level needs both, while comments is sized
            // at 8000.
            this.Database.AddTable("PriceLevel",
           new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
           new Column("modifiedBy", DbType.Int32),
           new Column("modifiedTime", DbType.DateTime),
           new Column("createdBy", DbType.Int32),
           new Column("createdTime", DbType.DateTime),
           new Column("comments", DbType.String, 8000),
           new Column("version", DbType.Int32),
           new Column("gid", DbType.Guid, ColumnProperty.NotNull),
           new Column("Title", DbType.String, ColumnProperty.NotNull),
           new Column("replicatedTime", DbType.DateTime));

            this.Database.AddTable("PriceLevelDetail",
          new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
          new Column("modifiedBy", DbType.Int32),
          new Column("modifiedTime", DbType.DateTime),
          new Column("createdBy", DbType.Int32),
          new Column("createdTime", DbType.DateTime),
          new Column("comments", DbType.String, 8000),
          new Column("version", DbType.Int32),
          new Column("gid", DbType.Guid, ColumnProperty.NotNull),

          new Column("PriceLevelId", DbType.Int32, ColumnProperty.NotNull),
          new Column("ProductId", DbType.Int32, ColumnProperty.NotNull),
          new Column("SalesPrice", DbType.Currency,ColumnProperty.Null),
          new Column("SuggestedRetail", DbType.Currency,ColumnProperty.Null),
          new Column("replicatedTime", DbType.DateTime));


            // Nullable, so existing invoices and customers keep a NULL level and stay valid when
            // the keys are added below.
            this.Database.AddColumn("Invoice", "PriceLevelId", DbType.Int32, ColumnProperty.Null);
            this.Database.AddColumn("Customer", "PriceLevelId", DbType.Int32, ColumnProperty.Null);
           
            // Suggested retail for each invoice line, nullable so existing lines are left as NULL.
            this.Database.AddColumn("InvoiceDetail", "SuggestedRetail", DbType.Currency, ColumnProperty.Null);

            this.Database.AddForeignKey("FK_PriceLevelDetailPriceLevel", "PriceLevelDetail", "PriceLevelId", "PriceLevel", "id");
            this.Database.AddForeignKey("FK_PriceLevelDetailProduct", "PriceLevelDetail", "ProductId", "Product", "id");

            this.Database.AddForeignKey("FK_InvoicePriceLevel", "Invoice", "PriceLevelId", "PriceLevel", "id");
            this.Database.AddForeignKey("FK_CustomerPriceLevel", "Customer", "PriceLevelId", "PriceLevel", "id");

           


        }

        public override void Down()
        {
        }
    }
}
