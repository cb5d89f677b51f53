/*
 * Makes sure the machine running the application is registered as a station before security
 * starts. The constructor keeps the application definition and web flag, then calls the
 * onAppInitialized hook. initializeSecurity uses StationManager to look up a Station named after
 * the machine. While none is found, it asks the definition's stationNotInDatabase what to do:
 * AutoAdd inserts a station and looks again, and doNotAllow clears the system session and fails.
 * BaseApplication is a definition that always answers AutoAdd.
 */
using NLog;
using Galtefen.JSMS.Business.Database.Framework;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Diagnostics;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Application
{
    public class ApplicationManager : IApplicationManager
    {
        public const string APPSETTING_CONNSTRING = "CSTRING";

        protected IApplication _appDefinition;
        protected Galtefen.JSMS.Business.Database.Framework.Database _database;
        protected AppSession _systemSession;
        public string dbConnectError { get; set; }

        protected bool _webApplication;
        protected Station _station;

        public ApplicationManager(IApplication appDefinition)
           : this(appDefinition, false)
        {
        }

        public ApplicationManager(IApplication appDefinition, bool webApplication)
        {
            this._webApplication = webApplication;
            this._appDefinition = appDefinition;

            // The hook is virtual and called from the constructor, so an override in a derived
            // class runs before that class's own constructor body.
            onAppInitialized();
        }

        public string AppCode
        {
            get
            {
                return this._appDefinition.appCode();
            }
        }

        public AppSession systemAppSession
        {
            get
            {
                return this._systemSession;
            }
        }

        public virtual bool initializeSecurity()
        {
            Trace.Write("Initialize Session Manager");

            Trace.Write("Checking station");

            //
            // Logon or Add Station
            //

            var stMngr = new StationManager(_systemSession);
            _station = stMngr.getThisStation();
            // The lookup repeats after each answer, so the loop ends with true only once a
            // matching row exists. An answer other than the two handled cases adds nothing and
            // asks again.
            while (_station == null)
            {
                switch (this._appDefinition.stationNotInDatabase(_systemSession))
                {
                    case NewStationAction.doNotAllow:
                        // Refusing the station leaves the manager without a system session and
                        // reports false to the caller.
                        _systemSession = null;
                        return false;

                    case NewStationAction.AutoAdd:

                        stMngr.addThisStation();

                        break;
                }

                _station = stMngr.getThisStation();
            }

            return true;
        }

        public virtual void onAppInitialized()
        {
            //override this to get a notification after app is initialized
        }

        private static Logger _logger = NLog.LogManager.GetCurrentClassLogger();
    }

    public class BaseApplication : IApplication
    {
        public string appCode()
        {
            return "GALTEFEN";
        }

        public Galtefen.JSMS.Business.Database.Framework.Database appDatabase()
        {
            // Each call builds a new Database instance.
            return new Galtefen.JSMS.Business.Database.Framework.Database();
        }

        public NewStationAction stationNotInDatabase(AppSession sess)
        {
            return NewStationAction.AutoAdd;
        }
    }

    public class StationManager : Manager
    {
        public StationManager(AppSession s) : base(s)
        {
        }

        public Station getThisStation()
        {
            string hostName = System.Environment.MachineName;
            // Compares the station name exactly with the machine name and returns null when no row
            // matches, which keeps the loop in initializeSecurity going.
            return storage<Station>().Where(st => st.name == hostName).FirstOrDefault();
        }

        public void addThisStation()
        {
            string hostName = System.Environment.MachineName;
            var st = new Station(base.xpoSession);
            st.name = hostName;
            st.Save();
        }
    }
}
