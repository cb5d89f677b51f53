/*
 * Holds an XPO session for invoice data, either one passed in or a new session opened over the
 * application session's data layer.
 */
using DevExpress.Xpo;

using Galtefen.JSMS.Business.Model;

using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.DataAccess
{
    public class InvoiceData 
    {

        private Session _session;
        public InvoiceData(Session s)
        {
            _session = s;
        }

        public InvoiceData(AppSession s)
        {
            _session = new Session(s.dataLayer);
        }

    }
}
