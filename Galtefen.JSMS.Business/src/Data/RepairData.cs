/*
 * Looks up repairs by id or by repair number through one XPO session supplied at construction, and
 * each access builds a new query over it.
 */
using DevExpress.Xpo;
using System.Linq;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Data
{
    public class RepairData
    {
        private Session _session;

        public RepairData(Session s)
        {
            _session = s;
        }

        /**************************************/
        /******* Basic Data Functions *********/
        /**************************************/
        public XPQuery<Repair> repairStorage
        {
            get { return new XPQuery<Repair>(_session); }
        }


        public Repair getRepairById(int id)
        {
            return repairStorage.FirstOrDefault(vnd => vnd.id == id);
        }

       
        internal Repair getGiftCertificateByRepairNumber(int p)
        {
            // Returns the repair whose repair number equals the given value, or null when none
            // does.
            return repairStorage.FirstOrDefault(gc => gc.repairNumber == p);
        }
    }
}
