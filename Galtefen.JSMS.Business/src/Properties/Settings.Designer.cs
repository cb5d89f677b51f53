namespace Galtefen.JSMS.Business.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.4.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://api.profitpointinc.com:8417/v4/transaction")]
        public string Galtefen_JSMS_Business_com_profitpointinc_api_SparkbaseTransactionWsdlImplService {
            get {
                return ((string)(this["Galtefen_JSMS_Business_com_profitpointinc_api_SparkbaseTransactionWsdlImplService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ssl.timbraxml.com:443/ws/pruebas/certificarComprobante33.php")]
        public string Galtefen_JSMS_Business_UltraGenesis_dev_ApplicationServices {
            get {
                return ((string)(this["Galtefen_JSMS_Business_UltraGenesis_dev_ApplicationServices"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://ssl.timbraxml.com:443/ws/emision/certificarComprobante33.php")]
        public string Galtefen_JSMS_Business_UltraGenesis_pro_ApplicationServices {
            get {
                return ((string)(this["Galtefen_JSMS_Business_UltraGenesis_pro_ApplicationServices"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sap-prod.retailer.example:52000/XISOAPAdapter/MessageServlet?send" +
            "erParty=&senderService=CHARM_PRO&receiverParty=&receiverService=&interface=SI_T" +
            "CAMBIO_CONSULTA_OS&interfaceNamespace=http%3A%2F%2Fcharm.com%2Fcharm%2Ftcambio%2" +
            "Fconsulta")]
        public string Galtefen_JSMS_Business_TipoCambio_SI_TCAMBIO_CONSULTA_OSService {
            get {
                return ((string)(this["Galtefen_JSMS_Business_TipoCambio_SI_TCAMBIO_CONSULTA_OSService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sap-prod.retailer.example:52000/XISOAPAdapter/MessageServlet?send" +
            "erParty=&senderService=CHARM_PRO&receiverParty=&receiverService=&interface=SI_C" +
            "AJA_CREACION_OS&interfaceNamespace=http%3A%2F%2Fcharm.com%2Fcharm%2Fcaja%2Fcrea" +
            "cion")]
        public string Galtefen_JSMS_Business_CorteCaja_SI_CAJA_CREACION_OSService {
            get {
                return ((string)(this["Galtefen_JSMS_Business_CorteCaja_SI_CAJA_CREACION_OSService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sap-prod.retailer.example:52000/XISOAPAdapter/MessageServlet?send" +
            "erParty=&senderService=CHARM_PRO&receiverParty=&receiverService=&interface=SI_V" +
            "ENTA_CREACION_OS&interfaceNamespace=http%3A%2F%2Fcharm.com%2Fcharm%2Fventa%2Fcre" +
            "acion")]
        public string Galtefen_JSMS_Business_Ventas_SI_VENTA_CREACION_OSService {
            get {
                return ((string)(this["Galtefen_JSMS_Business_Ventas_SI_VENTA_CREACION_OSService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sap-dev.retailer.example:50000/XISOAPAdapter/MessageServlet?send" +
            "erParty=&senderService=CHARM&receiverParty=&receiverService=UFQCLNT330&interfac" +
            "e=SI_CAJA_CREACION_OS&interfaceNamespace=http%3A%2F%2Fcharm.com%2Fcharm%2Fcaja%2F" +
            "creacion")]
        public string Galtefen_JSMS_Business_CorteCaja_dev_SI_CAJA_CREACION_OSService {
            get {
                return ((string)(this["Galtefen_JSMS_Business_CorteCaja_dev_SI_CAJA_CREACION_OSService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sap-dev.retailer.example:50000/XISOAPAdapter/MessageServlet?send" +
            "erParty=&senderService=CHARM&receiverParty=&receiverService=UFQCLNT330&interfac" +
            "e=SI_VENTA_CREACION_OS&interfaceNamespace=http%3A%2F%2Fcharm.com%2Fcharm%2Fventa%" +
            "2Fcreacion")]
        public string Galtefen_JSMS_Business_Ventas_dev_SI_VENTA_CREACION_OSService {
            get {
                return ((string)(this["Galtefen_JSMS_Business_Ventas_dev_SI_VENTA_CREACION_OSService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://testing.cloud.sicfe.uy:8081/sicfe/Services/sicfe.svc")]
        public string Galtefen_JSMS_Business_SICFE_dev_ImpSICFEEmisor {
            get {
                return ((string)(this["Galtefen_JSMS_Business_SICFE_dev_ImpSICFEEmisor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("https://erps.cloud.sicfe.uy/Produccion/Servicios/sicfe.svc")]
        public string Galtefen_JSMS_Business_SICFE_pro_ImpSICFEEmisor {
            get {
                return ((string)(this["Galtefen_JSMS_Business_SICFE_pro_ImpSICFEEmisor"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://sap-dev.retailer.example:50000/XISOAPAdapter/MessageServlet?send" +
            "erParty=&senderService=CHARM&receiverParty=&receiverService=UFQCLNT300&interfac" +
            "e=SI_TCAMBIO_CONSULTA_OS&interfaceNamespace=http%3A%2F%2Fcharm.com%2Fcharm%2Ftcambi" +
            "o%2Fconsulta")]
        public string Galtefen_JSMS_Business_TipoCambio_dev_SI_TCAMBIO_CONSULTA_OSService {
            get {
                return ((string)(this["Galtefen_JSMS_Business_TipoCambio_dev_SI_TCAMBIO_CONSULTA_OSService"]));
            }
        }
    }
}
