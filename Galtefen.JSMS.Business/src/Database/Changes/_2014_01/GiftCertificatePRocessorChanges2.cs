/*
 * Adds a 400-character giftCertificateNumber column to both invoiceDetail and invoicePayment
 * through two separate raw ALTER TABLE statements, one per table.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Business.Database.Changes._2014_01
{
    [Migration(2014, 1, 28, 31, 44, 0)]
    public class GiftCertificatePRocessorChanges2 : Migration
    {
        public override void Up()
        {
            this.Database.ExecuteNonQuery("alter table invoiceDetail add giftCertificateNumber nvarchar(400)");
        
            this.Database.ExecuteNonQuery("alter table invoicePayment add giftCertificateNumber nvarchar(400)");
        }

 
        public override void Down()
        {
            
        }

    }
    
}
