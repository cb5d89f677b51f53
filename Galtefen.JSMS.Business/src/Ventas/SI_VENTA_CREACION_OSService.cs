// The proxy of SAP's sales (venta) service, written from its caller Services/InterfacesExternal/SAP_Ultra/VentasInterface:
// the IDoc ZWPUBON01 posted as a SOAP document to the address of the setting
// Galtefen_JSMS_Business_Ventas_SI_VENTA_CREACION_OSService; the answer's @return is the control number.
// The IDoc control record and the answer are CorteCaja's EDI_DC40 and DT_RESPUESTA.
namespace Galtefen.JSMS.Business.Ventas {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using DT_RESPUESTA = global::Galtefen.JSMS.Business.CorteCaja.DT_RESPUESTA;

    /// <summary>
    /// This is the SOAP client for posting sales. The constructor points it at the configured
    /// address, and SI_VENTA_CREACION_OS sends one IDoc envelope and returns SAP's answer.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "SI_VENTA_CREACION_OSBinding", Namespace = "http://charm.example/charm/venta/creacion")]
    public class SI_VENTA_CREACION_OSService : SoapHttpClientProtocol {

        /// <summary>
        /// Ventas_dev's subclass runs this constructor first and then replaces Url, so the two
        /// clients differ only in address.
        /// </summary>
        public SI_VENTA_CREACION_OSService() {
            this.Url = global::Galtefen.JSMS.Business.Properties.Settings.Default.Galtefen_JSMS_Business_Ventas_SI_VENTA_CREACION_OSService;
        }

        /// <summary>
        /// The binding is document/literal with bare parameters, so the ZWPUBON011 object itself is
        /// the body element, in the IDoc messages namespace. The answer is read from the
        /// MT_RESPUESTA element.
        /// </summary>
        [SoapDocumentMethodAttribute("http://sap.com/xi/WebService/soap1.1", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("MT_RESPUESTA", Namespace = "http://charm.example/charm/venta/creacion")]
        public DT_RESPUESTA SI_VENTA_CREACION_OS([XmlElementAttribute(Namespace = "urn:sap-com:document:sap:idoc:messages")] ZWPUBON011 ZWPUBON01) {
            // Invoke serializes the argument, posts it and blocks until the reply arrives. The
            // first result is the deserialized answer.
            object[] results = this.Invoke("SI_VENTA_CREACION_OS", new object[] { ZWPUBON01 });
            return ((DT_RESPUESTA)(results[0]));
        }
    }

    /// <summary>
    /// This empty subclass only gives CorteCaja's control record its own XML type name,
    /// EDI_DC40_VENTA, for this message.
    /// </summary>
    [XmlTypeAttribute("EDI_DC40_VENTA", Namespace = "urn:sap-com:document:sap:idoc:messages")]
    public class EDI_DC40 : global::Galtefen.JSMS.Business.CorteCaja.EDI_DC40 {
    }

    /// <summary>
    /// This is the envelope element around the IDoc. Its IDOC child is written unqualified.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "urn:sap-com:document:sap:idoc:messages")]
    public class ZWPUBON011 {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZWPUBON01 IDOC { get; set; }
    }

    [XmlTypeAttribute(Namespace = "urn:sap-com:document:sap:idoc:messages")]
    public class ZWPUBON01 {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EDI_DC40 EDI_DC40 { get; set; }

        /// <summary>
        /// Each array entry is written as a repeated ZE1WPB01 element, with no wrapping element
        /// around them.
        /// </summary>
        [XmlElementAttribute("ZE1WPB01", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZE1WPB01[] ZE1WPB01 { get; set; }

        /// <summary>
        /// BEGIN is written as an XML attribute of the IDoc element, not as a child element.
        /// </summary>
        [XmlAttributeAttribute()]
        public string BEGIN { get; set; }
    }
}
