/*
 * Exposes a fixed set of mall-interface settings as bindable properties backed directly by a
 * SettingsManager passed in at construction. No values are cached: every getter reads the store
 * through that manager with a default. Every setter first reads the current value through its own
 * getter, writes only when it differs, then raises PropertyChanged with the property's name. The
 * manager is the only state the properties share, so a change made to it elsewhere shows up on the
 * next read but raises no event here.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces
{
    public class MagicBoxMallInterfaceSettingsPropertyPageViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Held for the life of the object and used by every property on each get and set. The
        /// constructor stores the argument without a null check, so a null manager fails on the
        /// first property access rather than at construction.
        /// </summary>
        private SettingsManager _settingsManager;

        public event PropertyChangedEventHandler PropertyChanged;

        public MagicBoxMallInterfaceSettingsPropertyPageViewModel(SettingsManager settingsManager)
        {
            _settingsManager = settingsManager;
        }

        public bool Enabled
        {
            // Falls back to false when the manager has no value for the key, so an unset flag
            // reads as disabled.
            get { return _settingsManager.getSettingAsBool(SettingKeys.skSystemMallInterfaceMBEnabled,false); }
            set
            {
                // Comparing against the getter means the store is read before each write.
                // Assigning the value already stored, for example true when true is stored,
                // neither writes nor raises the event, which keeps two-way bindings from looping.
                if (Enabled != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBEnabled, value);
                    OnPropertyChanged("Enabled");
                }
            }
        }
        public string CodLocal
        {
            // String settings default to an empty string, so a missing key reads as "" rather than
            // null.
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBCodLocal,""); }
            set
            {
                // String inequality compares contents ordinally. Because a missing value reads as
                // "", assigning null still counts as a change and is passed on to setSetting;
                // assigning "A1" over "" writes it and then raises the event for CodLocal.
                if (CodLocal != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBCodLocal, value);
                    // The name is passed as a literal, so it must match the property name exactly
                    // or bound controls will not refresh. The same holds for each setter below.
                    OnPropertyChanged("CodLocal");
                }
            }
        }
        public string TerminalID
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBTerminalID,""); }
            set
            {
                if (TerminalID != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBTerminalID, value);
                    OnPropertyChanged("TerminalID");
                }
            }
        }
        public string RUTEMISOR
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBRUTEMISOR,""); }
            set
            {
                if (RUTEMISOR != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBRUTEMISOR, value);
                    OnPropertyChanged("RUTEMISOR");
                }
            }
        }
        public string RZNSOCEMISOR
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBRZNSOCEMISOR,""); }
            set
            {
                if (RZNSOCEMISOR != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBRZNSOCEMISOR, value);
                    OnPropertyChanged("RZNSOCEMISOR");
                }
            }
        }
        public string GIROEMISOR
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBGIROEMISOR,""); }
            set
            {
                if (GIROEMISOR != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBGIROEMISOR, value);
                    OnPropertyChanged("GIROEMISOR");
                }
            }
        }
        public string CDGSIISUCUR
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBCDGSIISUCUR,""); }
            set
            {
                if (CDGSIISUCUR != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBCDGSIISUCUR, value);
                    OnPropertyChanged("CDGSIISUCUR");
                }
            }
        }
        public string DIRORIGEN
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBDIRORIGEN,""); }
            set
            {
                if (DIRORIGEN != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBDIRORIGEN, value);
                    OnPropertyChanged("DIRORIGEN");
                }
            }
        }
        public string CMNAORIGEN
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBCMNAORIGEN,""); }
            set
            {
                if (CMNAORIGEN != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBCMNAORIGEN, value);
                    OnPropertyChanged("CMNAORIGEN");
                }
            }
        }
        public string CIUDADORIGEN
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBCIUDADORIGEN,""); }
            set
            {
                if (CIUDADORIGEN != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBCIUDADORIGEN, value);
                    OnPropertyChanged("CIUDADORIGEN");
                }
            }
        }
        public string VersionTRX
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBVersionTRX,""); }
            set
            {
                if (VersionTRX != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBVersionTRX, value);
                    OnPropertyChanged("VersionTRX");
                }
            }
        }
        public string Host
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBHost,""); }
            set
            {
                if (Host != value)
                {
                    // Each setter writes only its own key, so Host, Folder, Username and Password
                    // are stored independently. A form that updates them one at a time raises one
                    // event for each field that actually changed.
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBHost, value);
                    OnPropertyChanged("Host");
                }
            }
        }
        
        public string Folder
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBFolder,""); }
            set
            {
                if (Folder != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBFolder, value);
                    OnPropertyChanged("Folder");
                }
            }
        }
        
        public string Username
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBUsername,""); }
            set
            {
                if (Username != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBUsername, value);
                    OnPropertyChanged("Username");
                }
            }
        }
        public string Password
        {
            get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceMBPassword,""); }
            set
            {
                if (Password != value)
                {
                    _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceMBPassword, value);
                    OnPropertyChanged("Password");
                }
            }
        }


        /// <summary>
        /// Raises PropertyChanged for the named property. If it is called with no argument,
        /// CallerMemberName fills in the caller's member name, although every setter here passes a
        /// name explicitly.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate into a local first means a subscriber removed on another
            // thread, between the null check and the call, cannot cause a null reference.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            // With no subscribers the handler is null and the notification is dropped silently.
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
