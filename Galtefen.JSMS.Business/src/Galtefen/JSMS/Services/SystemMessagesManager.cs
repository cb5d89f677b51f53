/*
 * Provides a server-mode SystemMessage list and a single-message editor. SystemMessagesListMgr
 * works like the other list managers: one private session, a lazily built source, and a name
 * substring filter that needs the source to exist first. SystemMessageManager works in the
 * xpoSession it inherits, holding one current message that is loaded, created or replaced, then
 * saved or deleted. Priority supplies id and label pairs for picking a priority.
 */
using System;
using System.Collections.Generic;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Data;

namespace Galtefen.JSMS.Services
{
    public class SystemMessagesListMgr
    {
        private Session _session;
        private XPServerCollectionSource _xpsMessages;
        private string _searchText = "";


        public SystemMessagesListMgr(AppSession s)
        {
            _session = new Session(s.dataLayer);
        }

        public XPServerCollectionSource getSystemMessagesListSource()
        {
            if (_xpsMessages == null)
            {
                _xpsMessages = new XPServerCollectionSource(_session, typeof(SystemMessage));
            }

            return _xpsMessages;
        }

        public void connectXPCollection(XPCollection x)
        {
            x.Session = _session;
            x.LoadingEnabled = true;
            x.Load();
        }

        public string searchText
        {
            get{ return _searchText; }
            set
            {
                _searchText = value;
                // An empty search gives name LIKE '%%', which matches any non-null name.
                _xpsMessages.FixedFilterCriteria = CriteriaOperator.Parse("name LIKE ?", "%" + _searchText + "%");
            }
        }

        public void reload()
        {
            _xpsMessages.Reload();
        }
    }




    public class SystemMessageManager : Manager
    {
        private AppSession _appSession;
        private SystemMessagesData _data;
        private SystemMessage _message;

        public SystemMessageManager(AppSession s)
            : base(s)
        {
            // Starts on a new, unsaved message in this manager's session.
            _data = new SystemMessagesData(xpoSession);
            _message = new SystemMessage(xpoSession);
        }

        public SystemMessageManager(AppSession s, int id)
            : base(s)
        {
            _data = new SystemMessagesData(xpoSession);
            // The message comes from the data layer's lookup by id, in this manager's session.
            _message = _data.getMessageById(id);
        }

        public SystemMessageManager(AppSession s, SystemMessage m)
            : base(s)
        {

            if (m == null)
            {
                _data = new SystemMessagesData(xpoSession);
                _message = new SystemMessage(xpoSession);
                return;
            }

            // Re-fetches the passed message by key in this manager's own session, so edits and
            // Save go through xpoSession rather than whichever session loaded m.
            _message = xpoSession.GetObjectByKey<SystemMessage>(m.id);
            _data = new SystemMessagesData(xpoSession);
        }


        public SystemMessage message
        {
            get { return _message; }
        }

        public void SaveChanges()
        {
            _message.Save();
        }

        public void AttachXPC(XPCollection xPCollection)
        {
            xPCollection.Session = xpoSession;
            // Adds the current message to the collection, so a bound editor shows that one object.
            xPCollection.Add(_message);
        }

        public void New()
        {
            // The new message stays unsaved until SaveChanges.
            _message = new SystemMessage(xpoSession);
        }

        public void Delete(SystemMessage message)
        {
            _message.Delete();
        }

        public List<Priority> GetPriorites()
        {
            List<Priority> priorities = new List<Priority>();
            // Listed from Critical to Low, each id being the underlying number of the
            // MessagePriority member.
            priorities.Add(new Priority(Convert.ToInt32(MessagePriority.Critical),"Critical"));
            priorities.Add(new Priority(Convert.ToInt32(MessagePriority.High), "High"));
            priorities.Add(new Priority(Convert.ToInt32(MessagePriority.Medium), "Medium"));
            priorities.Add(new Priority(Convert.ToInt32(MessagePriority.Low), "Low"));
            return priorities;
         
        }

        public IEnumerable<SystemMessage> getUserMessages(int p)
        {
            return _data.getUserMessages(p);
        }
    }

    public class Priority
    {
        public int id { get; set; }
        public string description { get; set; }

        public Priority(int Id, string desc)
        {
            this.id = Id;
            this.description = desc;
        }
    }

}
