/*
 * Stores an application definition, a web flag, a system session and the station this process runs
 * on. The constructor calls the virtual onAppInitialized hook last, after the definition and flag
 * are set. initializeSecurity looks this station up through a StationManager built on
 * _systemSession. While no station is found, it asks the application definition what to do: add
 * the station and look again, or refuse. Refusing clears the system session and returns false.
 * Nothing here assigns _systemSession except that clearing.
 */
using NLog;
using Galtefen.Framework.Business.Model;
 
using DevExpress.Xpo;
using System.Diagnostics;
using DevExpress.Xpo.DB;

namespace Galtefen.Framework.Business.Services
{
    public class ApplicationManager : IApplicationManager
    {
        public string dbConnectError { get; set; }

        protected Application.IApplication _appDefinition;
        protected Database _database;

        protected AppSession _systemSession;

        protected bool _webApplication = false;

        private static Logger _logger = LogManager.GetCurrentClassLogger();


        protected Station _station;

        public const string APPSETTING_CONNSTRING = "CSTRING";

        public ApplicationManager(Application.IApplication appDefinition) : this(appDefinition, false) { }

        public ApplicationManager(Application.IApplication appDefinition, bool webApplication)
        {
            _webApplication = webApplication;
            _appDefinition = appDefinition;
            // onAppInitialized is virtual, so an override in a derived class runs before that
            // derived class's own constructor body.
            onAppInitialized();    
        }

        public string AppCode { get { return _appDefinition.appCode(); } }

        public AppSession systemAppSession { get { return _systemSession; } }


        public virtual bool initializeSecurity()
        {
            Trace.Write("Initialize Session Manager");
            Trace.Write("Checking station");
            Application.StationManager sm = new Application.StationManager(_systemSession);
            _station = sm.getThisStation();

            // The loop ends only once a station is found or the definition refuses. An answer
            // other than the two handled cases changes nothing, and the lookup simply runs again.
            while (_station == null)
            {
                switch (_appDefinition.stationNotInDatabase(_systemSession))
                {
                    case Application.NewStationAction.AutoAdd:
                        sm.addThisStation();
                        break;
                    case Application.NewStationAction.doNotAllow:
                        // After a refusal, systemAppSession returns null.
                        _systemSession = null;
                        return false;
                }
                _station = sm.getThisStation();
            }
            return true;
        }





        public virtual void onAppInitialized()
        {

        }
    }
}
