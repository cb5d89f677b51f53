// The stamping web-service proxy of the Mexico Genesis provider, written from its callers
// (UltraGenesisFiscalDocumentGeneratingService, SAP_Ultra FacturaGlobal): one operation,
// timbrarCFDITxt, at the address of the setting Galtefen_JSMS_Business_UltraGenesis_pro_ApplicationServices.
namespace Galtefen.JSMS.Business.UltraGenesis_pro {
    using System.Web.Services;
    using System.Web.Services.Protocols;

    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "ApplicationServicesBinding", Namespace = "urn:ApplicationServices")]
    public class ApplicationServices : SoapHttpClientProtocol {

        public ApplicationServices() {
            this.Url = global::Galtefen.JSMS.Business.Properties.Settings.Default.Galtefen_JSMS_Business_UltraGenesis_pro_ApplicationServices;
        }

        /// <summary>
        /// Stamps a CFDI given as Base64 text; the answer is the provider's JSON (codigo, mensaje,
        /// xml, pdf, vigenciaTimbraXML).
        /// </summary>
        [SoapRpcMethodAttribute("urn:ApplicationServices#timbrarCFDITxt", RequestNamespace = "urn:ApplicationServices", ResponseNamespace = "urn:ApplicationServices")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public string timbrarCFDITxt(string usuario, string contrasena, string comprobante, string pdf) {
            object[] results = this.Invoke("timbrarCFDITxt", new object[] { usuario, contrasena, comprobante, pdf });
            return ((string)(results[0]));
        }
    }
}
