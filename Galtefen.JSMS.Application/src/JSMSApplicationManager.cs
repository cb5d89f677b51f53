/*
 * Drives the desktop application's lifecycle as a state machine over the shared
 * _appState.runLevel. The stages are database configuration, database initialization, login, and
 * then either the main window or an inventory audit window. doRunApplication loops until runLevel
 * becomes ExitApplication or Upgrade. The dialogs and BeginUserSession move it along by writing
 * runLevel, and the loop reads it after each step. After each pass the user session is disposed
 * and the loop goes back through initialization to login.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Infrastructure;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Licensing;
using Galtefen.JSMS.Application.Framework.AppSecurity;
using Galtefen.JSMS.Application.Framework.WinApplication;
using Galtefen.JSMS.Application.Inventory.InventoryRun;
using Galtefen.JSMS.Application.Login;
using Galtefen.JSMS.Application.Main;

namespace Galtefen.JSMS.Application {
    /// <summary>
    /// Holds no state of its own beyond the IAppState passed in, which it reads and writes
    /// throughout.
    /// </summary>
    public class JSMSApplicationManager {
        protected IAppState _appState;

        public JSMSApplicationManager(IAppState appState) {
            _appState = appState;		
        }

        /// <summary>
        /// Runs the same doRunApplication loop whether or not a debugger is attached; the
        /// non-debugger path only wraps it in a catch that rethrows.
        /// </summary>
        public void RunApplication() {
            if (Debugger.IsAttached) {
                doRunApplication();
            }
            else {
                try
                {
                    doRunApplication();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }

        private void doRunApplication() {
            // Starting at ReadyForDatabase rather than DatabaseConfiguration skips the
            // configuration dialog on the first pass and goes straight to initialization.
            _appState.runLevel = AppState.RunLevel.ReadyForDatabase;
            // Clears XPO's static default session before any database work starts.
            XpoDefault.Session = null;

            while (_appState.runLevel != AppState.RunLevel.ExitApplication && _appState.runLevel != AppState.RunLevel.Upgrade)  
            {
                if (_appState.runLevel == AppState.RunLevel.DatabaseConfiguration)
                    showDatabaseConfiguration();
                
                // The configuration dialog sets ExitApplication on Cancel; continue then re-tests
                // the outer condition, which ends the loop.
                if (_appState.runLevel == AppState.RunLevel.ExitApplication || _appState.runLevel == AppState.RunLevel.Upgrade)
                    continue;
                
                try
                {
                    ServiceLocator.InitializeDatabaseAndSystem(false);
                }
                catch (Exception)
                {
                    // Any initialization failure sends the next pass to the configuration dialog,
                    // so a bad connection alternates between dialog and retry until it succeeds or
                    // the user cancels.
                    _appState.runLevel = AppState.RunLevel.DatabaseConfiguration;
                    continue;
                }
                
                _appState.runLevel = AppState.RunLevel.LoginScreen;
                // A false return with runLevel still LoginScreen shows login again, while
                // Cancelled, RequestedChangeDB or Upgrade change runLevel, end this inner loop and
                // let the outer loop act.
                while (_appState.runLevel == AppState.RunLevel.LoginScreen) 
                {
                    if (!BeginUserSession())
                        continue;

                    // Setting AppMainScreen ends the inner loop after this pass; neither window's
                    // close reason is stored in runLevel here, so the outer loop then
                    // re-initializes and shows login again.
                    _appState.runLevel = AppState.RunLevel.AppMainScreen;

                    (int? AuditId, int? LoggedInUserId)? loAuditResult = InventoryAudit.GetCurrentInProgressAudit();
                    // Both ids null means no audit is in progress, so the main window opens;
                    // otherwise only the user who holds the audit or an admin enters it, and
                    // anyone else gets a message and returns to login.
                    if (loAuditResult != null && (loAuditResult.Value.AuditId == null && loAuditResult.Value.LoggedInUserId == null))
                        ShowMainView();
                    else if (_appState.userSession.user.id == loAuditResult.Value.LoggedInUserId || _appState.userSession.user.IsAdmin())
                        ShowAudit(loAuditResult.Value.AuditId.Value);
                    else
                        XtraMessageBox.Show(InventoryRunResources.InventoryAuditAuditInProgress);

                    // Disposed on all three branches, including the message-only one.
                    _appState.userSession.Dispose();
                }
            }
        }

        /// <summary>
        /// Runs the audit window as the thread's message loop, so this blocks until that form
        /// closes; it then clears the Ninject cache, ends the service session and always reports
        /// Logoff.
        /// </summary>
        public MainViewCloseReason ShowAudit(int auditId)
        {
            ServiceLocator.ResetLoggedInUser(_appState.userSession);

            if (!string.IsNullOrEmpty(_appState.systemSession.settings.system["system.language"]))
            {
                var lxValue = Convert.ToString(_appState.systemSession.settings.system["system.language"]);
            }
            Thread.CurrentThread.CurrentUICulture = ServiceLocator.GetCurrentCulture().CultureInfo;
            
            System.Windows.Forms.Application.Run(new frmInventoryAuditDetails(_appState.systemSession, auditId));

            //
            // reset data
            //
            ServiceLocator.Kernel().Components.Get<Ninject.Activation.Caching.ICache>().Clear();
            ServiceLocator.EndSession();

            return MainViewCloseReason.Logoff;
        }

        /// <summary>
        /// Same flow as ShowAudit, but the result is the main form's own AppCloseReason, read
        /// inside the using block before the form is disposed.
        /// </summary>
        public MainViewCloseReason ShowMainView()
        {
            ServiceLocator.ResetLoggedInUser(_appState.userSession);

            var loLicense = ServiceLocator.Resolve<ILicensingManager>().License;
            
            Thread.CurrentThread.CurrentUICulture = ServiceLocator.GetCurrentCulture().CultureInfo;
            try
            {
                using (var crMainView = ServiceLocator.Resolve<MainForm>()) {
                    System.Windows.Forms.Application.Run(crMainView);
                    
                    //
                    // reset data
                    //
                    ServiceLocator.Kernel().Components.Get<Ninject.Activation.Caching.ICache>().Clear();
                    ServiceLocator.EndSession();
                    
                    return crMainView.AppCloseReason;
                }
            }
            catch (Exception ex) 
            {
                // If resolving or running the form throws, the message is shown and Exit returned,
                // and the cache clear and EndSession inside the try are skipped.
                XtraMessageBox.Show(ex.Message);
            }

            return MainViewCloseReason.Exit;
        }

        /// <summary>
        /// Any result other than Cancel leaves runLevel at DatabaseConfiguration, and the caller
        /// then retries initialization.
        /// </summary>
        public void showDatabaseConfiguration() {
            using (var crDBConnForm = ServiceLocator.Resolve<DatabaseConnectionForm>())
                if (crDBConnForm.ShowDialog() == DialogResult.Cancel)
                    _appState.runLevel = AppState.RunLevel.ExitApplication;
        }

        /// <summary>
        /// Shows the login dialog modally and returns its results object once the dialog closes.
        /// </summary>
        public AuthenticationRequestResults showLoginView() {
            using (var crLoginForm = ServiceLocator.Resolve<LoginForm>())
            {
                crLoginForm.ShowDialog();
                var loResult = crLoginForm.results.loginResult;
                return crLoginForm.results;
            }
        }

        /// <summary>
        /// Sets appState.userSession and appState.runLevel
        /// </summary>
        /// <returns>true means app state is ready to begin</returns>
        protected bool BeginUserSession()
        {
            // The system session and auto-login run only on the first call: DidFirstLogin is set
            // before the attempt, so after a logoff or a failed auto-login the dialog is shown.
            if (!_appState.DidFirstLogin)
            {
                AppSession systemSession = ServiceLocator.Resolve<ISecurityManager>().BeginSystemSession(true);
                _appState.DidFirstLogin = true;

                string autoLoginUser = systemSession.settings.station["station.autologin.user"];
                string autoLoginPassword = systemSession.settings.station["station.autologin.password"];


                // An empty user name skips auto-login, and a null session from the credential
                // check falls through to the login dialog.
                if (!string.IsNullOrEmpty(autoLoginUser))
                {
                    AppSession autoLoginSession = ServiceLocator.Resolve<ISecurityManager>().BeginSessionWithCredentials(autoLoginUser, autoLoginPassword, true);
                    if (autoLoginSession != null)
                    {
                        _appState.userSession = autoLoginSession;
                        return true;
                    }
                }
            }

            // Cleared first so a non-null value at the end can only come from a session set during
            // the login dialog.
            _appState.userSession = null;
            var loginResult = showLoginView().loginResult;
            switch (loginResult)
            {
                case AuthenticationRequestAction.Cancelled:
                    _appState.runLevel = AppState.RunLevel.ExitApplication;
                    break;
                case AuthenticationRequestAction.RequestedChangeDB:
                    _appState.runLevel = AppState.RunLevel.DatabaseConfiguration;
                    break;
                case AuthenticationRequestAction.Upgrade:
                    _appState.runLevel = AppState.RunLevel.Upgrade;
                    break;
                // UserAuthenticated leaves runLevel at LoginScreen; success is then judged only by
                // whether a user session now exists.
                case AuthenticationRequestAction.UserAuthenticated:
                    break;
            }

            return (_appState.userSession != null);
        }
    }
}
