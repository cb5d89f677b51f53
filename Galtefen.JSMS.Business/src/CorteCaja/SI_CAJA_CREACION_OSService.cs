// The proxy of SAP's day-closing (corte de caja) service, written from its callers in
// Services/InterfacesExternal/SAP_Ultra (CorteCajaInterface, ArqueoCaja): the IDoc WPUFIB01 posted as a SOAP
// document to the address of the setting Galtefen_JSMS_Business_CorteCaja_SI_CAJA_CREACION_OSService; the
// answer's @return is the control number. EDI_DC40, E1WPF02 and DT_RESPUESTA are in CreacionCajaHandler.cs and E1WXX01.cs beside it.
namespace Galtefen.JSMS.Business.CorteCaja {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    /// <summary>
    /// A client proxy for a document-style SOAP call, whose address is read from application
    /// settings when the proxy is constructed. Assigning Url afterwards replaces that address.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "SI_CAJA_CREACION_OSBinding", Namespace = "http://charm.example/charm/caja/creacion")]
    public class SI_CAJA_CREACION_OSService : SoapHttpClientProtocol {

        public SI_CAJA_CREACION_OSService() {
            this.Url = global::Galtefen.JSMS.Business.Properties.Settings.Default.Galtefen_JSMS_Business_CorteCaja_SI_CAJA_CREACION_OSService;
        }

        /// <summary>
        /// Literal use with bare parameters makes the argument itself the body element, in the idoc
        /// messages namespace, and the reply is read from an MT_RESPUESTA element.
        /// </summary>
        [SoapDocumentMethodAttribute("http://sap.com/xi/WebService/soap1.1", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Bare)]
        [return: XmlElementAttribute("MT_RESPUESTA", Namespace = "http://charm.example/charm/caja/creacion")]
        public DT_RESPUESTA SI_CAJA_CREACION_OS([XmlElementAttribute(Namespace = "urn:sap-com:document:sap:idoc:messages")] WPUFIB011 WPUFIB01) {
            // Invoke serializes the argument, sends it synchronously and returns the deserialized
            // reply parts, of which the first is the DT_RESPUESTA. A SOAP fault comes back as an
            // exception from Invoke.
            object[] results = this.Invoke("SI_CAJA_CREACION_OS", new object[] { WPUFIB01 });
            return ((DT_RESPUESTA)(results[0]));
        }
    }

    /// <summary>
    /// Carries the outcome of an asynchronous call. Result calls RaiseExceptionIfNecessary, which
    /// rethrows the call's error or raises on cancellation, before reading the first result.
    /// </summary>
    public class SI_CAJA_CREACION_OSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;

        internal SI_CAJA_CREACION_OSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public DT_RESPUESTA Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DT_RESPUESTA)(this.results[0]));
            }
        }
    }

    /// <summary>
    /// A wrapper type whose only child is the IDOC element, so the serialized body is a WPUFIB01
    /// element holding one IDOC.
    /// </summary>
    [XmlTypeAttribute(AnonymousType = true, Namespace = "urn:sap-com:document:sap:idoc:messages")]
    public class WPUFIB011 {
        /// <summary>
        /// The unqualified form writes child elements without a namespace, as on each segment
        /// below.
        /// </summary>
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WPUFIB01 IDOC { get; set; }
    }

    [XmlTypeAttribute(Namespace = "urn:sap-com:document:sap:idoc:messages")]
    public class WPUFIB01 {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public EDI_DC40 EDI_DC40 { get; set; }

        /// <summary>
        /// Each array item serializes as a repeated E1WPF01 element directly under IDOC, with no
        /// wrapping array element.
        /// </summary>
        [XmlElementAttribute("E1WPF01", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public E1WPF01[] E1WPF01 { get; set; }

        /// <summary>
        /// Written as an XML attribute of IDOC rather than as a child element; SEGMENT on E1WPF01
        /// works the same way.
        /// </summary>
        [XmlAttributeAttribute()]
        public string BEGIN { get; set; }
    }

    [XmlTypeAttribute(Namespace = "urn:sap-com:document:sap:idoc:messages")]
    public class E1WPF01 {
        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORGDATUM { get; set; }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BONNUMMER { get; set; }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORGANGART { get; set; }

        [XmlElementAttribute("E1WPF02", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public E1WPF02[] E1WPF02 { get; set; }

        [XmlAttributeAttribute()]
        public string SEGMENT { get; set; }
    }
}
