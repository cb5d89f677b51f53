/*
 * Sets up and runs sign-in for the application on top of an XPO data layer. Initlialize seeds the
 * system and admin users, syncs stored security functions with the in-code definitions, and opens
 * a system session stored on the shared app state. Each authenticate or begin-session method
 * resolves a user, either from a username and password or from an encrypted ticket, and then
 * resolves a station. It then calls SetCharmPrincipalFromUser to put a CharmPrincipal on the
 * current thread, and optionally makes it the app domain default. Every database step opens its
 * own short-lived UnitOfWork on the injected data layer.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.Helpers;
using NLog;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Database;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Environment = System.Environment;

namespace Galtefen.JSMS.Business.Infrastructure
{
    public class SecurityManager : ISecurityManager
    {
        private  IDataLayer _dataLayer;
        private ServerConnectionInfo _dataLayerInfo;
        /// <summary>
        /// Filled by CheckSystemUser with the found or newly created system user.
        /// </summary>
        private  User _systemUser;
        private  ISecurityData _securityData;
        private readonly IAppState _appState;

        public SecurityManager(
            IDataLayer dataLayer,
            ServerConnectionInfo dataLayerInfo,
            ISecurityData securityData,
            IAppState state
        )
        {
            _dataLayer = dataLayer;
            _dataLayerInfo = dataLayerInfo;
            _securityData = securityData;
            _appState = state;
        }

        /// <summary>
        /// Order matters here. The system user must exist before BeginSystemSession, which looks it
        /// up as "system" with an empty password and returns null if it is absent. SecDefs.register
        /// also runs before the function sync that reads SecFunctionDef.securityFunctionDefs. The
        /// system session is opened with appWide false, so only the current thread's principal is
        /// replaced.
        /// </summary>
        public void Initlialize()
        {
            _logger.Trace("SecurityManager initializing");
            CheckSystemUser();
            CheckAdminUser();
            SecDefs.register();
            if (_appState.IsServer) UpdateSecurityFunctions();
            UpdateSecurityFunctions();
            _appState.systemSession = BeginSystemSession(false);
        }

        public void CheckSystemUser()
        {
            Trace.Write("Checking System User");
            using (var uow = new UnitOfWork(_dataLayer))
            {
                _systemUser = _securityData.GetUserByCredentials(uow, "system", "");
                if (_systemUser == null)
                {
                    _systemUser = new User(uow)
                    {
                        UserName = "system",
                        Password = ""
                    };

                    uow.CommitChanges();
                }
            }
        }

        public void CheckAdminUser()
        {
            Trace.Write("Checking Admin User");
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var user = new Services.Framework.Services.Security.SecurityData(uow);

                // The name match is case-insensitive, so an existing "Admin" or "ADMIN" counts and
                // no second admin is added.
                if (new XPQuery<User>(uow).Any(u => u.UserName.ToLower() == "admin".ToLower()))
                    return;

                Trace.Write("Not Found, Creating Admin User");
                // Constructing the User with the unit of work registers it there, so CommitChanges
                // saves it even though no reference is kept.
                _ = new User(uow)
                {
                    UserName = "admin",
                    Password = "",
                    comments = "Autocreated"
                };

                uow.CommitChanges();
            }
        }


        /// <summary>
        /// Makes the Function table match SecFunctionDef.securityFunctionDefs. Definitions are
        /// matched to rows by full name, missing rows are created, rows with no definition are
        /// deleted, and everything is saved in one CommitChanges.
        /// </summary>
        private void UpdateSecurityFunctions()
        {

            Trace.WriteLine("Updating Security Functions");
            Trace.Indent();
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var dbFunctions = new XPQuery<Function>(uow).ToList();
                // New functions are appended to dbFunctions, so a parent created earlier in this
                // loop can already be found when its child definition is reached. Sorting by level
                // decides which definitions come first.
                foreach (var sfd in SecFunctionDef.securityFunctionDefs.OrderBy(sfd => sfd.level))
                {
                    var function = dbFunctions.FirstOrDefault(f => f.FullName == sfd.fullName);
                    if (function == null)
                    {
                        // Only Name is set here; ParentFunction is linked just below when the
                        // definition has a parent, and is otherwise left unset.
                        function = new Function(uow)
                        {
                            Name = sfd.name,
                        };
                        if (sfd.parent != null)
                            function.ParentFunction =
                                dbFunctions.FirstOrDefault(f =>
                                    f.SecFunctionDef == sfd.parent);
                        dbFunctions.Add(function);
                    }

                    // Runs for existing and new rows alike, refreshing the stored copy of
                    // FullName.
                    function.FullyQualifiedName = function.FullName;
                }

                foreach (var toDeleteFunction in dbFunctions)
                {
                    // A row is kept only if some definition has the same full name.
                    if (SecFunctionDef.securityFunctionDefs.All(sfd => sfd.fullName != toDeleteFunction.FullName))
                    {
                        Trace.WriteLine("Deleting Function: " + toDeleteFunction.FullName);
                        toDeleteFunction.Delete();
                    }
                }

                uow.CommitChanges();
            }

            Trace.Unindent();
            Trace.Write("Done!");
        }

        public string CurrentDatabaseConnection()
        {
            // Throws InvalidCastException unless the data layer is a BaseDataLayer whose
            // connection provider is a ConnectionProviderSql.
            return ((ConnectionProviderSql) ((BaseDataLayer) _dataLayer).ConnectionProvider).ConnectionString;
        }

        /// <summary>
        /// Returns false without touching the principal when the credentials match no user. The
        /// station is looked up or created by machine name and committed before the principal is
        /// set; stationName only appears in the trace message.
        /// </summary>
        public bool AuthenticateWithCredentials(string username, string password, string stationName = "unknown",
            bool appWide = true)
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var user = _securityData.GetUserByCredentials(uow, username, password);
                if (user == null)
                {
                    _logger.Trace("Authentication Failed For {0}", username);
                    return false;
                }

                var station = _securityData.GetOrCreateStationWithName(uow, Environment.MachineName);
                uow.CommitChanges();
                SetCharmPrincipalFromUser(user, station, appWide);
                _logger.Trace("Authenticated with user: {0} station:{1}", username, stationName);
                return true;
            }
        }

        /// <summary>
        /// The ticket decrypts to fields separated by ';', the first being the user id and the
        /// second the station id. For example, "12;3" gives user 12 and station 3.
        /// </summary>
        public bool AuthenticateWithTicket(string ticket, bool appWide = true)
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var decryptedTicket = Encryption.Decrypt(ticket, true, "TICKET_KEY_PLACEHOLDER");
                var ticketData = decryptedTicket.Split(new[] {';'});
                _logger.Trace("Ticket Data {0}", ticketData);
                var userId = 0;
                var stationId = 0;
                // An unparsable user id fails the sign-in. An unparsable station id leaves
                // stationId at 0, which is still passed to GetStationById.
                if (!int.TryParse(ticketData[0], out userId)) return false;
                int.TryParse(ticketData[1], out stationId);
                var user = _securityData.GetUserById(uow, userId);

                if (user == null)
                    return false;

                var station = _securityData.GetStationById(uow, stationId);

                SetCharmPrincipalFromUser(user, station, appWide);

                return true;
            }
        }

        /// <summary>
        /// If the thread already has a CharmPrincipal, it is swapped for a fresh one; if that swap
        /// throws, the old principal is kept and its identity is overwritten below. Any other
        /// principal type, or none, leads to a new CharmPrincipal, which is also made the app
        /// domain default when appWide is true.
        /// </summary>
        public static void SetCharmPrincipalFromUser(User user, Station station, bool appWide)
        {
            var currentPrincipal = Thread.CurrentPrincipal as CharmPrincipal;
            if (currentPrincipal != null)
            {
                _logger.Debug("Current principal is already set, trying to clear.");
                try
                {
                    var newPrincipal = new CharmPrincipal();
                    Thread.CurrentPrincipal = newPrincipal;
                    currentPrincipal = newPrincipal;
                    _logger.Debug("Current principal cleared");
                }
                catch (Exception)
                {
                    _logger.Warn("Unable to clear current principal");
                }
            }

            if (currentPrincipal == null)
            {
                _logger.Debug($"Thread Principal Created for Thread {Thread.CurrentThread.ManagedThreadId}");
                currentPrincipal = new CharmPrincipal();

                if (appWide)
                    AppDomain.CurrentDomain.SetThreadPrincipal(currentPrincipal);

                Thread.CurrentPrincipal = currentPrincipal;
            }

            // The identity carries the user's Name and id, and the station id is attached
            // afterwards, so station must not be null.
            currentPrincipal.CharmIdentity = new CharmIdentity(user.Name, user.id);

            currentPrincipal.CharmIdentity.StationId = station.id;
        }

        /// <summary>
        /// Uses the same lookup as AuthenticateWithCredentials, but returns null instead of false.
        /// On success it hands back an AppSession built from the data layer, user, station and XPO
        /// connection string.
        /// </summary>
        public AppSession BeginSessionWithCredentials(string username, string password, bool appWide = true)
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var user = _securityData.GetUserByCredentials(uow, username, password);
                if (user == null) return null;

                var station = _securityData.GetOrCreateStationWithName(uow, Environment.MachineName);
                uow.CommitChanges();
                SetCharmPrincipalFromUser(user, station, appWide);
                return new AppSession(_dataLayer, user, station, _dataLayerInfo.XpoConnectionString);
            }
        }


        /// <summary>
        /// Parses the ticket the same way as AuthenticateWithTicket; a bad user id or an unknown
        /// user returns null and leaves the principal unchanged.
        /// </summary>
        public AppSession BeginSessionWithTicket(string ticket, bool appWide = true)
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var decryptedTicket = Encryption.Decrypt(ticket, true, "TICKET_KEY_PLACEHOLDER");
                var ticketData = decryptedTicket.Split(new[] {';'});
                if (!int.TryParse(ticketData[0], out var userId)) return null;

                int.TryParse(ticketData[1], out var stationId);
                var user = _securityData.GetUserById(uow, userId);

                if (user == null) return null;

                var station = _securityData.GetStationById(uow, stationId);

                SetCharmPrincipalFromUser(user, station, appWide);

                return new AppSession(_dataLayer, user, station, _dataLayerInfo.XpoConnectionString);
            }
        }

        /// <summary>
        /// Signs in as the seeded system user and returns null if CheckSystemUser has not created
        /// it yet. Unlike the credential paths, the principal is set before the station is
        /// committed.
        /// </summary>
        public AppSession BeginSystemSession(bool appWide = true)
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var user = _securityData.GetUserByCredentials(uow, "system", "");
                if (user == null) return null;

                var station = _securityData.GetOrCreateStationWithName(uow, Environment.MachineName);
                SetCharmPrincipalFromUser(user, station, appWide);
                uow.CommitChanges();
                return new AppSession(_dataLayer, user, station, _dataLayerInfo.XpoConnectionString);
            }
        }

        /// <summary>
        /// Static because the static SetCharmPrincipalFromUser logs through it.
        /// </summary>
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    }
}
