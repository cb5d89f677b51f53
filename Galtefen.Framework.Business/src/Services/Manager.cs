/*
 * Serves as the base class for business managers, pairing an AppSession with an XPO Session.
 * Constructors either take an existing session, open a new one on the app session's data layer, or
 * take one from a parent manager. A session this class opens itself gets an ObjectSaving handler.
 * Before each save, that handler stamps creator, modifier and times on BaseBO objects and sets
 * serialNumber on BaseTRBO objects. storage, connectXPCollection and the sessionCheck overloads
 * tie queries, collections and objects to this manager's session.
 */
using System;
using DevExpress.Xpo;
using Galtefen.Framework.Business.Services;
using Galtefen.Framework.Business.Model;

namespace Galtefen.Framework.Business.Services
{
    public class Manager : Services
    {
        protected bool _setModifiedInfo = true;

        /// <summary>
        /// A session passed in here gets no ObjectSaving handler, so this manager does not stamp
        /// objects saved through it.
        /// </summary>
        public Manager(AppSession appSession, Session xpoSession)
        {
            _appSession = appSession;
            _xpoSession = xpoSession;
        }

        public Manager(AppSession appSession)
        {
            _appSession = appSession;
            _xpoSession = beginXpoSession();
            attachEventsToXpoSession();
        }

        /// <summary>
        /// With newSession false, the parent's session is shared. Its saves are stamped only if
        /// some manager attached the handler to that session.
        /// </summary>
        public Manager(Manager parentManager, bool newSession)
        {
            _appSession = parentManager._appSession;
            if (newSession)
            {
                _xpoSession = beginXpoSession();
                attachEventsToXpoSession();
            }
            else
            {
                _xpoSession = parentManager._xpoSession;
            }
        }

        private Session _xpoSession;
        private AppSession _appSession;
        public virtual Session xpoSession 
        { 
            get{ 
                return _xpoSession;
            }
            protected set { _xpoSession = value; } }

        public AppSession appSession
        {
            get
            {
                return _appSession;
            }
        }

        protected Session beginXpoSession()
        {
            return new Session(_appSession.dataLayer);
        }

        protected void attachEventsToXpoSession()
        {
            _xpoSession.ObjectSaving += new ObjectManipulationEventHandler(ObjectSaving);
            // Removing a new delegate built from the same method and target detaches the one added
            // above, so the disposed session keeps no reference to this manager.
            _xpoSession.Disposed += (o, i) =>
            {
                _xpoSession.ObjectSaving -= new ObjectManipulationEventHandler(ObjectSaving);
            };
        }

        protected void ObjectSaving(object sender, ObjectManipulationEventArgs e)
        {
            // Derived managers can set _setModifiedInfo to false to turn stamping off entirely.
            if (_setModifiedInfo == false) return;
            BaseBO bo = e.Object as BaseBO;
            if (bo != null)
            {
                setModifiedInfo(bo);
            }
        }

        public void setModifiedInfo(BaseBO bo)
        {
            // Creator and creation time are set only for objects not yet in the database. Modifier
            // and modification time are set on every save.
            if (_xpoSession.IsNewObject(bo))
            {
                if (_appSession.user != null)
                {
                    // The user is fetched through _xpoSession so that the reference belongs to the
                    // same session as the object being saved.
                    bo.createdBy = _xpoSession.GetObjectByKey<User>(_appSession.user.id);
                }
                bo.createdTime = DateTime.Now;
            }
            if (_appSession.user != null)
            {
                bo.modifiedBy = _xpoSession.GetObjectByKey<User>(_appSession.user.id);
            }
            bo.modifiedTime = DateTime.Now;
            
            // For transactional objects, the serial number is derived from the modification time
            // just stamped above.
            if (bo is BaseTRBO)
            {
                ((BaseTRBO)bo).serialNumber = bo.modifiedTimeAsSerialNumber;
            }
        }

        public XPQuery<T> storage<T>()
        {
            return new XPQuery<T>(_xpoSession);
        }

        /// <summary>
        /// Binds the collection to this manager's session, enables loading and loads it
        /// immediately.
        /// </summary>
        public void connectXPCollection(XPCollection col)
        {
            col.Session = _xpoSession;
            col.LoadingEnabled = true;
            col.Load();
        }

        public void sessionCheck(ref BaseDO dataObject)
        {
            sessionCheck(ref dataObject, xpoSession);

        }

        /// <summary>
        /// When the object belongs to another session, the ref argument is replaced by the object
        /// with the same class and id from s.
        /// </summary>
        public void sessionCheck(ref BaseDO dataObject, DevExpress.Xpo.Session s)
        {
            if (dataObject.Session != s)
            {
                dataObject = s.GetObjectByKey(dataObject.ClassInfo, dataObject.id) as BaseDO;
            }
        }

        /// <summary>
        /// Works like the ref overload against this manager's session, but returns the object
        /// instead of replacing the argument.
        /// </summary>
        public virtual T sessionCheck<T>( T dataObject) where T : BaseDO
        {
            if (dataObject.Session != xpoSession)
            {
                return xpoSession.GetObjectByKey<T>(dataObject.id);
            }
            return dataObject;
        }

    }
}
