/*
 * Ties one signed-in user and station to an XPO data layer, and hands out sessions and units of
 * work that run every discovered save and delete hook. On first use of the class, the static
 * constructor builds two shared hook lists. AttachHandlers wires each new session's save and
 * delete events to loops over those lists. Security checks and settings are served by helper
 * objects created on first access. Disposing the object releases only the session it created
 * lazily.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Model.Security;
using NLog;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using DevExpress.XtraPivotGrid;
using Galtefen.Framework.Business.Services.Security;

namespace Galtefen.Framework.Business
{
    public class AppSession : IDisposable, IAppSession
    {
        /// <summary>
        /// Supplied by the caller and shared with every session and unit of work made here. It is
        /// cleared on Dispose but not disposed.
        /// </summary>
        private IDataLayer _dataLayer;
        private User _user;
        private Galtefen.Framework.Business.Services.SecurityAccessManager _securityAccessManager;
        private Galtefen.Framework.Business.Services.Settings.SettingsCoordinator _settingsCoordinator;
        private Station _station;
        private string _connectionString;
        static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();


        /// <summary>
        /// Shared by all instances. They are filled once in the static constructor and then run in
        /// discovery order for every attached session.
        /// </summary>
        public static List<IObjectSavingEventDelegate> ObjectSavingEventDelegates = new List<IObjectSavingEventDelegate>();
        public static List<IObjectDeletingEventDelegate> ObjectDeletingEventDelegates = new List<IObjectDeletingEventDelegate>();

        private Session _session;

        /// <summary>
        /// Only assemblies already loaded when the class is first used are scanned. Each must have
        /// a full name containing both "Galtefen." and "Business". Every matching class is created
        /// through its parameterless constructor.
        /// </summary>
        static AppSession()
        {
            // Add Saving objects
            foreach (var assema in AppDomain.CurrentDomain.GetAssemblies().Where(s => s.FullName.Contains("Galtefen.") && s.FullName.Contains("Business")))
            {
                foreach (var type in assema.GetTypes().Where(p => typeof(IObjectSavingEventDelegate).IsAssignableFrom(p) && p.IsClass))
                {
                    _logger.Info("Found ObjectSavingEventDelegate {0}", type.FullName);
                    ObjectSavingEventDelegates.Add((IObjectSavingEventDelegate)Activator.CreateInstance(type));
                }
            }

            foreach (var assema in AppDomain.CurrentDomain.GetAssemblies().Where(s => s.FullName.Contains("Galtefen.") && s.FullName.Contains("Business")))
            {
                foreach (var type in assema.GetTypes().Where(p => typeof(IObjectDeletingEventDelegate).IsAssignableFrom(p) && p.IsClass))
                {
                    _logger.Info("Found ObjectDeletingEventDelegate {0}", type.FullName);
                    ObjectDeletingEventDelegates.Add((IObjectDeletingEventDelegate)Activator.CreateInstance(type));
                }
            }
        }

        /// <summary>
        /// Gives 0 when no station was supplied or found.
        /// </summary>
        public int stationId => _station is not null ? _station.id : 0;

        public Services.Settings.SettingsCoordinator settings 
        {
            get
            {
                // Created on first access, with no locking between threads.
                if (_settingsCoordinator == null)
                {
                    _settingsCoordinator = new Services.Settings.SettingsCoordinator(this);
                }

                return _settingsCoordinator;
            }
        }

        private Services.SecurityAccessManager securityAccessManager
        {
            get
            {
                if (_securityAccessManager == null)
                {
                    _securityAccessManager = new Services.SecurityAccessManager(this);
                }

                return _securityAccessManager;
            }
        }

        public Session Session
        {
            get
            {
                // Created through BeginNewSession on first use, so this shared session runs the
                // hooks like any other.
                return _session ?? (_session = BeginNewSession());
            }
        }

        public AppSession(IDataLayer dl, User user, Station station, string connectionString)
        {
            _dataLayer = dl;
            // Only the ids of the passed user and station are used. Both are re-read here. If an
            // id no longer exists, the field stays null.
            using (UnitOfWork uow = new UnitOfWork(dl))
            {
                if (user != null)
                {
                    _user = uow.Query<User>().FirstOrDefault(u => u.id == user.id);
                }
                else
                {
                    _user = null;
                }
                if (station != null)
                {
                    _station = uow.Query<Station>().FirstOrDefault(s => s.id == station.id);
                }
                else
                {
                    _station = null;
                }
            }
            _connectionString = connectionString;
        }

        /// <summary>
        /// Opens a separate data layer from the connection string without creating schema. The
        /// returned unit of work owns the disposables it produced. Handlers are not attached, so
        /// the save and delete hooks do not run for it.
        /// </summary>
        public DevExpress.Xpo.ExplicitUnitOfWork BeginExplicitUnitOfWork()
        {
            var dl = XpoDefault.GetDataLayer(_connectionString, AutoCreateOption.None, out IDisposable[] toDispose);
            return new ExplicitUnitOfWork(dl, toDispose);
        }

        #region Security
        public bool secCheck(SecFunctionDef fun)
        {
            return securityAccessManager.secCheck(fun);
        }
        #endregion
        public User user
        {
            get
            {
                // check is user on principal is the same as the one on AppSession
                if (System.Threading.Thread.CurrentPrincipal is CharmPrincipal cp &&
                    cp.CharmIdentity != null && (_user == null || _user.id != cp.CharmIdentity.Id))
                {
                    using (UnitOfWork uow = new UnitOfWork(dataLayer))
                    {
                        var usr = uow.Query<User>().FirstOrDefault(u => u.id == cp.CharmIdentity.Id);
                        if (usr != null)
                        {
                            _user = usr;
                        }
                    }
                }

                return _user;
            }
        }


        public IDataLayer dataLayer
        {
            get
            {
                return _dataLayer;
            }
        }

        public UnitOfWork BeginUnitOfWork()
        {
            // Handlers go on before the caller gets the unit of work, so every save and delete in
            // it reaches the hooks.
            var uow = new UnitOfWork(dataLayer);
            AttachHandlers(uow);
            return uow;
        }

        public Session BeginNewSession()
        {
            var sess = new Session(dataLayer);
            AttachHandlers(sess);
            return sess;
        }

        // needs to be called when uow is not used with using , i.e when it is nested
        public void AttachHandlers(Session sess)
        {
            sess.ObjectSaving += ObjectSaving;
            sess.ObjectSaved += ObjectSaved;
            sess.ObjectDeleting += ObjectDeleting;
            sess.ObjectDeleted += ObjectDeleted;
            // Cleanup events
            sess.Disposed += (object? o, EventArgs i) =>
                {
                    sess.ObjectSaving -= ObjectSaving;
                    sess.ObjectSaved -= ObjectSaved;
                    sess.ObjectDeleting -= ObjectDeleting;
                    sess.ObjectDeleted -= ObjectDeleted;
                };
        }

        void ObjectDeleting(object? sender, ObjectManipulationEventArgs e)
        {
            foreach (var item in ObjectDeletingEventDelegates)
            {
                // Each hook gets this AppSession as its sender, not the session that raised the
                // event.
                item.ObjectDeleting(this, e);
            }
        }

        void ObjectDeleted(object? sender, ObjectManipulationEventArgs e)
        {
            foreach (var item in ObjectDeletingEventDelegates)
            {
                item.ObjectDeleted(this, e);
            }
        }

        protected void ObjectSaving(object? sender, ObjectManipulationEventArgs e)
        {
            foreach (var item in ObjectSavingEventDelegates)
            {
                item.ObjectSaving(this, e);
            }
        }

        protected void ObjectSaved(object? sender, ObjectManipulationEventArgs e)
        {
            foreach (var item in ObjectSavingEventDelegates)
            {
                item.ObjectSaved(this, e);
            }
        }

        /// <summary>
        /// Generates base64 session ticket, This can be used to restore a session
        /// in web services
        /// </summary>
        public string SessionTicket()
        {
            // Builds "userId;stationId;local time", for example user 7 with no station gives
            // "7;0;" followed by DateTime.Now in the current culture's format. A user is required
            // here, since _user.id is read without a null check.
            var ss = $"{_user.id};{(_station is not null ? _station.id : 0)};{DateTime.Now}";
            ss = Helpers.Encryption.Encrypt(ss, true, "<encryption-key>");
            return ss;
        }

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected void Dispose(bool Disposing)
        {
            // After the first call, _dataLayer is null, so later calls do nothing.
            if (_dataLayer != null)
                if (Disposing)
                {
                    _session?.Dispose();
                    _session = null;
                    _dataLayer = null;
                }
        }

        #endregion
    }
}
