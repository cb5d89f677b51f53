/*
 * Adds a nullable giftCertificateTypeId to both invoice detail and invoice payment rows, then
 * backfills it; the two ALTER statements must run before the updates, which reference the new
 * column.
 */
using Migrator.Framework;
using Galtefen.Charm.Objects;

namespace Galtefen.JSMS.Business.Database.Changes._2014_01
{
    [Migration(2014,  1 , 28, 20, 30, 0)]
    public class GIftCertificatePRocessorsChanges : Migration
    {
        public override void Up()
        {
            this.Database.ExecuteNonQuery("alter table invoiceDetail add giftCertificateTypeId int null");
            this.Database.ExecuteNonQuery("alter table invoicePayment add giftCertificateTypeId int null");
            // Each existing row that already points at a gift certificate gets type 1, and the is
            // null test leaves any type already set untouched; rows without a certificate keep
            // NULL.
            this.Database.ExecuteNonQuery("update invoiceDetail set giftCertificateTypeId = 1 where giftCertificateId is not null and giftCertificateTypeId is null");
            this.Database.ExecuteNonQuery("update invoicePayment set giftCertificateTypeId = 1 where giftCertificateId is not null and giftCertificateTypeId is null");
     
                    
        }

 
        public override void Down()
        {
        }

    }
   
}
