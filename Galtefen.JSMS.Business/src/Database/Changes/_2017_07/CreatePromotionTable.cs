/*
 * Creates the Promotion table and then makes code and gid unique. The table holds a code and a
 * title, start and end dates, and a purchase condition made of an amount and product filter text.
 * It also holds a discount made of an amount, a type and product filter text, plus an applyTo
 * value, version, rev and RevTime fields, and audit columns. The constraints are added after
 * AddTable because they need its columns.
 */
using System;
using System.Data;
using DotNetProjects.Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2017_07
{
    /// <summary>
    /// This stamp comes before those of ADdIsTaxInclusiveToPromotions and
    /// AddColunsToPromoForRingPromotion, which both add columns to this table.
    /// </summary>
    [Migration(2017, 8, 30, 10, 49, 04)]
    public class CreatePromotionTable: Migration
    {
        /// <summary>
        /// RevTime is stored as text of up to 100 characters, not as a DateTime.
        /// </summary>
        public override void Up()
        {
            // Filter criteria columns use Int32.MaxValue length for unbounded text.
            Database.AddTable("Promotion",
                new Column("id", DbType.Int32, ColumnProperty.PrimaryKeyWithIdentity),
                new Column("gid", DbType.Guid),
                new Column("version", DbType.Int32),
                new Column("rev", DbType.Int32),
                new Column("RevTime", DbType.String, 100),
                new Column("code", DbType.String, 100),
                new Column("title", DbType.String, 400),
                new Column("startDate", DbType.DateTime),
                new Column("endDate", DbType.DateTime),
                new Column("purchaseAmount", DbType.Decimal),
                new Column("purchaseProductFilterCriteria", DbType.String, Int32.MaxValue),
                new Column("discountAmount", DbType.Decimal),
                new Column("discountType", DbType.Int32),
                new Column("discountProductFilterCriteria", DbType.String, Int32.MaxValue),
                new Column("applyTo", DbType.Int32),
                new Column("modifiedBy", DbType.Int32),
                new Column("modifiedTime", DbType.DateTime),
                new Column("createdBy", DbType.Int32),
                new Column("createdTime", DbType.DateTime),
                new Column("comments", DbType.String)
                );

            // code and gid must each be unique; several rows may hold null only as far as the
            // database allows it for a unique constraint.
            Database.AddUniqueConstraint("UQ_PRomotions_code", "Promotion", "code");
            Database.AddUniqueConstraint("UQ_promotions_gid", "Promotion", "gid");
        }

        /// <summary>
        /// Down is empty, so rolling back leaves the table and both unique constraints in place.
        /// </summary>
        public override void Down()
        {
        }
    }
}
