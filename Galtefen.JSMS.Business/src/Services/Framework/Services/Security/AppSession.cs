/*
 * Ties a logged-in user and station to an XPO data layer and hands out sessions and units of work
 * that run shared save and delete hooks. A static constructor scans the loaded business assemblies
 * once and creates one instance of each class implementing the saving or deleting delegate
 * interface. CharmSession and CharmUnitOfWork call every delegate in those static lists, passing
 * their owning app session, before the base XPO event runs. The explicit and transaction-safe
 * units of work each open their own data layer from the connection string and dispose it when the
 * unit of work is disposed.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using NLog;
using Galtefen.Charm.Common;
using Galtefen.Charm.Configuration;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Principal;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security
{
    /// <summary>
    /// A saving delegate that stamps who created and last changed a BaseBO and when; every other
    /// object type is ignored.
    /// </summary>
    public class CreatedByModifiedByObjectSavingEventDelegate : IObjectSavingEventDelegate
    {
        /// <summary>
        /// Does nothing after a save; all stamping happens before the save.
        /// </summary>
        public void ObjectSaved(IAppSession sender, ObjectManipulationEventArgs e)
        {
        }

        /// <summary>
        /// The user is re-fetched with e.Session.GetObjectByKey so the reference belongs to the
        /// session doing the save, because XPO does not let an object reference one loaded in
        /// another session.
        /// </summary>
        public void ObjectSaving(IAppSession sender, ObjectManipulationEventArgs e)
        {
            if (!(e.Object is BaseBO))
                return;
            if (e.Session.IsNewObject(e.Object))
            {
                // With no user the creator is left unset, but the created time is still stamped.
                if (sender.user != null)
                    ((BaseBO)e.Object).createdBy = e.Session.GetObjectByKey<User>(sender.user.id);
                ((BaseBO)e.Object).createdTime = DateTime.Now;
            }
            // This runs on every save, new or not, so the modifier and time always reflect the
            // latest save.
            if(sender.user != null)
                ((BaseBO)e.Object).modifiedBy = e.Session.GetObjectByKey<User>(sender.user.id);
            ((BaseBO)e.Object).modifiedTime = System.DateTime.Now;

            // The serial number is read after the modified time is stamped above, so any value it
            // derives from that time reflects this save.
            if (e.Object is BaseTRBO)
                ((BaseTRBO)(e.Object)).serialNumber = ((BaseBO)(e.Object)).modifiedTimeAsSerialNumber;
        }
    }

    /// <summary>
    /// The user and station are loaded in a UnitOfWork that is disposed at once, so they are not
    /// owned by any session this class hands out.
    /// </summary>
    public class AppSession : IDisposable, IAppSession
    {
        private IDataLayer _dataLayer;

        private User _user;

        private SecurityAccessManager _securityAccessManager;

        private SettingsCoordinator _settingsCoordinator;
        
        private Station _station;
        private readonly string _connectionString;
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Shared by every AppSession, CharmSession and CharmUnitOfWork in the process, and filled
        /// only once by the static constructor.
        /// </summary>
        public static List<IObjectSavingEventDelegate> ObjectSavingEventDelegates =
            new List<IObjectSavingEventDelegate>();

        public static List<IObjectDeletingEventDelegate> ObjectDeletingEventDelegates =
            new List<IObjectDeletingEventDelegate>();

        /// <summary>
        /// Runs once per process, so classes in assemblies loaded afterwards are never found. Each
        /// class it finds must be concrete and have a public parameterless constructor; otherwise
        /// CreateInstance throws, AppSession fails to initialise, and every later use of the type
        /// throws TypeInitializationException.
        /// </summary>
        static AppSession()
        {        
            
            // Create the xpo Object Saving event delegates
           
                Type type = typeof(IObjectSavingEventDelegate);
                // This is a substring test on the assembly's full name; an assembly named
                // Galtefen.JSMS.Business contains both parts and is scanned.
                foreach (Type stype in AppDomain.CurrentDomain.GetAssemblies().Where(s => s.FullName.Contains("Galtefen.") && s.FullName.Contains("Business")).SelectMany(s => s.GetTypes()).Where(p => type.IsAssignableFrom(p) && p.IsClass))
                {
                    _logger.Info("Found ObjectSavingEventDelegate {0}", stype.FullName);
                    IObjectSavingEventDelegate d = Activator.CreateInstance(stype) as IObjectSavingEventDelegate;

                    ObjectSavingEventDelegates.Add(d);
                };

            // Create the xpo Object Deleting event delegates
            type = typeof(IObjectDeletingEventDelegate);
            foreach (Type stype in AppDomain.CurrentDomain.GetAssemblies().Where(s => s.FullName.Contains("Galtefen.") && s.FullName.Contains("Business")).SelectMany(s => s.GetTypes()).Where(p => type.IsAssignableFrom(p) && p.IsClass))
            {
                _logger.Info("Found ObjectDeletingEventDelegate {0}", stype.FullName);
                IObjectDeletingEventDelegate d = Activator.CreateInstance(stype) as IObjectDeletingEventDelegate;

                ObjectDeletingEventDelegates.Add(d);
            };
        }

        /// <summary>
        /// Throws NullReferenceException when the session was built without a station, or when the
        /// station's id was not found.
        /// </summary>
        public int stationId
        {
            get
            {
                return _station.id;
            }
        }

        /// <summary>
        /// Created on first access and then reused for the life of this app session.
        /// </summary>
        public SettingsCoordinator settings
        {
            get
            {
                if (_settingsCoordinator == null)
                    _settingsCoordinator = new SettingsCoordinator(this);
                return _settingsCoordinator;
            }
        }

        private SecurityAccessManager securityAccessManager
        {
            get
            {
                if (_securityAccessManager == null)
                    _securityAccessManager = new SecurityAccessManager(this);
                return _securityAccessManager;
            }
        }

        private Session _session;

        /// <summary>
        /// Created lazily through BeginNewSession, so it is a CharmSession that runs the delegates;
        /// Dispose releases it.
        /// </summary>
        public Session Session
        {
            get
            {
                return _session ?? (_session = BeginNewSession());
            }
        }

        /// <summary>
        /// The user and station are reloaded by id from dl; a null argument, or an id that is not
        /// in the database, leaves the matching field null.
        /// </summary>
        public AppSession(IDataLayer dl, User user, Station station, string connectionString)
        {
            _dataLayer = dl;

            using (UnitOfWork uow = new UnitOfWork(dl))
            {
                if (user != null)
                    _user = uow.Query<User>().FirstOrDefault(u => u.id == user.id);
                else
                    _user = null;
                if (station != null)
                    _station = uow.Query<Station>().FirstOrDefault(s => s.id == station.id);
                else
                    _station = null;
            }
            _connectionString = connectionString;
        }

        public string ConnectionString
        {
            get
            {
                return _connectionString;
            }
        }

        /// <summary>
        /// Each call opens a new data layer with SchemaAlreadyExists, so the tables are never
        /// created here. This is a plain ExplicitUnitOfWork, not a CharmUnitOfWork, so the save and
        /// delete delegates do not run for it.
        /// </summary>
        public ExplicitUnitOfWork BeginExplicitUnitOfWork()
        {
            var dl = XpoDefault.GetDataLayer(_connectionString, AutoCreateOption.SchemaAlreadyExists);
            
            var explicitUow = new ExplicitUnitOfWork(dl);
            explicitUow.Disposed += (s, e) => DisposeDataLayer(dl);
            return explicitUow;
        }

        /// <summary>
        /// Like BeginExplicitUnitOfWork, but the result is a CharmUnitOfWork, so the delegates run.
        /// It works on its own data layer, apart from the shared one used by BeginUnitOfWork.
        /// </summary>
        public UnitOfWork BeginTransactionSafeUnitOfWork()
        {
    
            var dl = XpoDefault.GetDataLayer(_connectionString, AutoCreateOption.SchemaAlreadyExists);
            var safeUow = new CharmUnitOfWork(dl, this);
            safeUow.Disposed += (s, e) => DisposeDataLayer(dl);
            return safeUow;
        }

        /// <summary>
        /// The data layer is disposed only when it implements IDisposable; otherwise nothing
        /// happens.
        /// </summary>
        private static void DisposeDataLayer(IDataLayer dl)
        {
            var disposable = dl as IDisposable;
            if (disposable != null)
                disposable.Dispose();
        }

      

        #region IAppSession Members

        public bool secCheck(SecFunctionDef fun)
        {
            return securityAccessManager.secCheck(fun);
        }


        /// <summary>
        /// When the thread principal is not a CharmPrincipal or has no identity, the stored user is
        /// returned. When the identity's id differs, the user is reloaded by that id and replaces
        /// the stored one. If no user has that id, the old user is kept: with stored user 3 and
        /// identity 7 missing, user 3 is returned.
        /// </summary>
        public User user
        {
            get
            {
                // Verify that the charm identity user is the same as the current user
                CharmPrincipal p = Thread.CurrentPrincipal as CharmPrincipal;
                if (p == null)
                    return _user;
                if (p.CharmIdentity == null)
                    return _user;
                if (_user != null && _user.id == p.CharmIdentity.Id)
                    return _user;

                // Load the user from the data layer
                using (UnitOfWork uow = new UnitOfWork(dataLayer))
                {
                    User user = uow.Query<User>().FirstOrDefault(u => u.id == p.CharmIdentity.Id);
                    if (user != null)
                        _user = user;
                }
                return _user;
            }
        }

        public IDataLayer dataLayer
        {
            get { return _dataLayer; }
        }

        /// <summary>
        /// Works on the shared data layer passed to the constructor, unlike the two Begin methods
        /// above.
        /// </summary>
        public UnitOfWork BeginUnitOfWork()
        {
            return new CharmUnitOfWork(dataLayer, this);
        }

        public Session BeginNewSession()
        {
            return new CharmSession(dataLayer, this);
        }

        #endregion


        /// <summary>
        /// Formats "userId;stationId;now" and encrypts it, for example "3;0;&lt;current time&gt;"
        /// when there is no station. The time uses the current culture's format, and the call
        /// throws when there is no user.
        /// </summary>
        public string SessionTicket()
        {

            int station_id = 0;

            if (_station != null)
                station_id = _station.id;

            return Encryption.Encrypt(string.Format("{0};{1};{2}", _user.id, station_id, DateTime.Now), true, "TICKET_KEY_PLACEHOLDER");
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the lazily created Session is disposed; the data layer is released but not
        /// disposed. Clearing _session makes a second call harmless.
        /// </summary>
        protected void Dispose(bool Disposing)
        {
            if (Disposing && _session != null)
            {
                _session.Dispose();
                _session = null;
            }
            if (_dataLayer != null)
            {
                if (Disposing)
                    _dataLayer = null;
            }
        }
        #endregion
    }

    /// <summary>
    /// Runs each delegate in list order, then the base handler, so delegates act on an object
    /// before the base event reaches its subscribers.
    /// </summary>
    public class CharmSession : Session
    {
        private IAppSession _appSession;
        public CharmSession(IDataLayer dataLayer, IAppSession appSession)
            : base(dataLayer)
        {
            _appSession = appSession;
        }
        protected override void OnObjectDeleted(ObjectManipulationEventArgs e)
        {
            foreach (IObjectDeletingEventDelegate handler in AppSession.ObjectDeletingEventDelegates)
            {
                handler.ObjectDeleted(_appSession, e);
            }

            base.OnObjectDeleted(e);
        }
        protected override void OnObjectSaved(ObjectManipulationEventArgs e)
        {
            foreach (IObjectSavingEventDelegate handler in AppSession.ObjectSavingEventDelegates)
            {
                handler.ObjectSaved(_appSession, e);
            }

            base.OnObjectSaved(e);
        }
        protected override void OnObjectSaving(ObjectManipulationEventArgs e)
        {
            foreach (IObjectSavingEventDelegate handler in AppSession.ObjectSavingEventDelegates)
            {
                handler.ObjectSaving(_appSession, e);
            }
            base.OnObjectSaving(e);
        }
        protected override void OnObjectDeleting(ObjectManipulationEventArgs e)
        {
            foreach (IObjectDeletingEventDelegate handler in AppSession.ObjectDeletingEventDelegates)
            {
                handler.ObjectDeleting(_appSession, e);
            }

            base.OnObjectDeleting(e);
        }

        /// <summary>
        /// Drops the app session reference so the session no longer holds it once disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _appSession = null;
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Forwards the same hooks as CharmSession for a UnitOfWork; save hooks fire as changes are
    /// committed.
    /// </summary>
    public class CharmUnitOfWork : UnitOfWork
    {
        private IAppSession _appSession;
        public CharmUnitOfWork(IDataLayer dataLayer, IAppSession appSession)
            : base(dataLayer)
        {
            _appSession = appSession;
        }
        protected override void OnObjectDeleted(ObjectManipulationEventArgs e)
        {
            foreach (IObjectDeletingEventDelegate handler in AppSession.ObjectDeletingEventDelegates)
            {
                handler.ObjectDeleted(_appSession, e);
            }

            base.OnObjectDeleted(e);
        }
        protected override void OnObjectSaved(ObjectManipulationEventArgs e)
        {
            foreach (IObjectSavingEventDelegate handler in AppSession.ObjectSavingEventDelegates)
            {
                handler.ObjectSaved(_appSession, e);
            }

            base.OnObjectSaved(e);
        }
        protected override void OnObjectSaving(ObjectManipulationEventArgs e)
        {
            foreach (IObjectSavingEventDelegate handler in AppSession.ObjectSavingEventDelegates)
            {
                handler.ObjectSaving(_appSession, e);
            }
            base.OnObjectSaving(e);
        }

        protected override void OnObjectDeleting(ObjectManipulationEventArgs e)
        {
            foreach (IObjectDeletingEventDelegate handler in AppSession.ObjectDeletingEventDelegates)
            {
                handler.ObjectDeleting(_appSession, e);
            }

            base.OnObjectDeleting(e);
        }
        protected override void Dispose(bool disposing)
        {
            _appSession = null;
            base.Dispose(disposing);
        }
    }
}
