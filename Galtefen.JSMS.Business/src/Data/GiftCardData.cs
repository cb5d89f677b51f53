/*
 * Looks up gift certificates and their log entries through one XPO session supplied at
 * construction, and exposes queries over certificates, log entries and invoice payments on that
 * session. Each storage property builds a new query per access, and each lookup returns the first
 * match or null when none matches.
 */
using DevExpress.Xpo;
using System.Linq;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Data
{
    public class GiftCardData
    {
        private Session _session;

        public GiftCardData(Session s)
        {
            _session = s;
        }

        /**************************************/
        /******* Basic Data Functions *********/
        /**************************************/
        public XPQuery<GiftCertificate> giftCertifcateStorage
        {
            get { return new XPQuery<GiftCertificate>(_session); }
        }

        public XPQuery<GiftCertificateLog> logStorage
        {
            get { return new XPQuery<GiftCertificateLog>(_session); }
        }

        public XPQuery<InvoicePayment> paymentStorage
        {
            get { return new XPQuery<InvoicePayment>(_session); }
        }


        public GiftCertificate getGiftCertifcateById(int id)
        {
            return giftCertifcateStorage.FirstOrDefault(vnd => vnd.id == id);
        }

        public GiftCertificateLog getGiftCertifcateLogById(int id)
        {
            return logStorage.FirstOrDefault(vnd => vnd.id == id);
        }


        internal GiftCertificate getGiftCertificateBySerial(string p)
        {
            // Compares the serial exactly as given; when several certificates share a serial, only
            // the first one found is returned.
            return giftCertifcateStorage.FirstOrDefault(gc => gc.serialNumber == p);
        }
    }
}
