/*
 * Adds a returnOnly flag to OtherPaymentType and inserts a 'Refund Check' payment type marked
 * return-only.
 */
using Migrator.Framework;

namespace Galtefen.JSMS.Business.Database.Changes._2013_01
{
    [Migration(2013, 1, 2, 14, 36)]
    public class OtherPaymentType : Migration
    {
        public override void Up()
        {
            // NOT NULL with DEFAULT(0) fills existing rows with 0, so the column can be added to a
            // populated table; the insert that follows depends on this column.
            this.Database.ExecuteNonQuery(@"     ALTER TABLE OtherPaymentType
                                            ADD returnOnly bit NOT NULL DEFAULT(0)
                                            ");

            this.Database.ExecuteNonQuery(@"     INSERT INTO OtherPaymentType ( [description], expired, returnOnly ) VALUES ( 'Refund Check', 0, 1 ); ");
        }

        public override void Down()
        {
        }
    }
}
