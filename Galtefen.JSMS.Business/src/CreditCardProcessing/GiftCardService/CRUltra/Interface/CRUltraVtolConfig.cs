/*
 * Reads the VTOL connection values from the system settings of the session it is given and packs
 * them into a VtolSettings object. Each value is kept as the string stored in the settings,
 * including the port and both timeouts.
 */
using System.IO.Compression;
using System.Xml.Serialization;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService.CRUltra.Interface
{
    public class CRUltraVtolConfig
    {
        public CRUltraVtolConfig(AppSession appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// The environment setting chooses which host key is read. Any value other than
        /// "Productivo" or "Calidad", including empty or null, leaves Host as an empty string while
        /// the other fields are still filled.
        /// </summary>
        public Settings.VtolSettings GetSettings()
        {
            VtolSettings resultVtolSettings = new VtolSettings();

            string ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolAmbiente);
            string host = "";
            if (ambiente == "Productivo")
            {
                host = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolHostProd);
            }
            // Ambiente de Prueba
            else if (ambiente == "Calidad")
            {
                host = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolHostCalidad);
            }

            // POS, timeouts and port come from the same keys whichever environment is selected, so
            // only the host differs between the two environments.
            resultVtolSettings.POS = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolPOS);
            resultVtolSettings.CompTimeout = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolCompTimeout);
            resultVtolSettings.ResTimeout = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolResTimeout);
            resultVtolSettings.Host = host;
            resultVtolSettings.Puerto = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceVtolPuerto);
            
            
            


            return resultVtolSettings;
        }


        /// <summary>
        /// Supplied by the constructor and used for every settings read; GetSettings needs it to be
        /// non-null.
        /// </summary>
        AppSession _appSession;
    }
}
