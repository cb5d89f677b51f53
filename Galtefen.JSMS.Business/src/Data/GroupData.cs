/*
 * Gives queries over security groups and functions and a lookup of a group by id, all bound to one
 * XPO session. That session is either passed in or, through the second constructor, created fresh
 * over the application session's data layer.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model.Admin.Security;
using System.Linq;

namespace Galtefen.JSMS.Business.Data
{
    public class GroupData
    {
        private Session _session;

        public GroupData(Session s)
        {
            _session = s;
        }

        /// <summary>Stand Alone constructor
        /// </summary> 
        public GroupData(AppSession appSession)
            : this(new Session(appSession.dataLayer))
        {}

        /**************************************/
        /******* Basic Data Functions *********/
        /**************************************/
        public XPQuery<Group> groupStorage
        {
            get { return new XPQuery<Group>(_session); }
        }

       
        public XPQuery<Function> functionStorage
        {
            get { return new XPQuery<Function>(_session); }
        }


        public Group getGroupById(int id)
        {
            return groupStorage.FirstOrDefault(c => c.id == id);
        }

      
    }
}
