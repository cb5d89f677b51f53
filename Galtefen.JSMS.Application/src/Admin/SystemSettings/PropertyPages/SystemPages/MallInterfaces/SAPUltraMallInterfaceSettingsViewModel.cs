/*
 * Maps seventeen properties, two flags and fifteen text values, one-to-one onto keys of the
 * settings manager handed in by the page. Each getter asks the manager for its key with a default.
 * Each setter hands Set the value just read through its own getter, the new value and a lambda
 * that stores the new value under that same key. Reads always go back to the manager, so a value
 * changed elsewhere through it shows on the next read.
 */
using System;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces
{
    /// <summary>
    /// View model of SAPUltraMallInterfaceSettingsPropertyPage: it keeps no state of its own; every getter reads the system
    /// setting and every setter writes it at once through the settings manager.
    /// </summary>
    public class SAPUltraMallInterfaceSettingsViewModel : BaseSettingsViewModel
    {
        /// <summary>
        /// Passes the manager to the base class; every accessor below reaches it through
        /// _settingsManager.
        /// </summary>
        public SAPUltraMallInterfaceSettingsViewModel(SettingsManager mgr) : base(mgr)
        {
        }

        public bool Enabled
        {
            // An unset key reads as false, so the SAP interface shows as off until true has been
            // stored.
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, false);
            // Passing Enabled makes Set receive the value read from the manager at this moment as
            // the current one; there is no backing field holding an older value.
            set => Set(Enabled, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, v));
        }

        public string Ambiente
        {
            // A missing key reads as the empty default, so the bound box starts blank.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente, "");
            set => Set(Ambiente, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente, v));
        }

        public string POSdev
        {
            // The dev trio and the pro trio below use separate keys, so both sets are kept side by
            // side and editing one leaves the other untouched.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPOSdev, "");
            set => Set(POSdev, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPOSdev, v));
        }

        public string Userdev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraUserdev, "");
            set => Set(Userdev, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraUserdev, v));
        }

        public string Passdev
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPassdev, "");
            set => Set(Passdev, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPassdev, v));
        }

        public string POSpro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPOSpro, "");
            set => Set(POSpro, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPOSpro, v));
        }

        public string Userpro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraUserpro, "");
            set => Set(Userpro, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraUserpro, v));
        }

        public string Passpro
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPasspro, "");
            set => Set(Passpro, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPasspro, v));
        }

        public bool GiftCardUltraEnabled
        {
            // Unlike its neighbours this reads a gift card provider key, not a mall interface key;
            // it is false when unset.
            get => _settingsManager.getSettingAsBool(SettingKeys.skSystemGiftCardProviderUltraEnabled, false);
            set => Set(GiftCardUltraEnabled, value, v => _settingsManager.setSetting(SettingKeys.skSystemGiftCardProviderUltraEnabled, v));
        }

        public string VtolPOS
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolPOS, "");
            set => Set(VtolPOS, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolPOS, v));
        }

        public string VtolAmbiente
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolAmbiente, "");
            set => Set(VtolAmbiente, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolAmbiente, v));
        }

        public string VtolHostProd
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolHostProd, "");
            set => Set(VtolHostProd, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolHostProd, v));
        }

        public string VtolHostCalidad
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolHostCalidad, "");
            set => Set(VtolHostCalidad, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolHostCalidad, v));
        }

        public string VtolPuerto
        {
            // Kept as text: whatever was typed is stored, with no conversion to a number here.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolPuerto, "");
            set => Set(VtolPuerto, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolPuerto, v));
        }

        public string VtolCompTimeout
        {
            // Both timeouts are strings as well, in no stated unit; this class applies no range to
            // them.
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolCompTimeout, "");
            set => Set(VtolCompTimeout, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolCompTimeout, v));
        }

        public string VtolResTimeout
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolResTimeout, "");
            set => Set(VtolResTimeout, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolResTimeout, v));
        }

        public string VtolApiPiorpi
        {
            get => _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolApiPiorpi, "");
            // Writes under the same key its getter reads, the pairing every property in this class
            // keeps.
            set => Set(VtolApiPiorpi, value, v => _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceVtolApiPiorpi, v));
        }
    }
}
