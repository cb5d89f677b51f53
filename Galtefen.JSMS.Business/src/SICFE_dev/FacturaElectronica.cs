#pragma warning disable 1591

// The data classes of SICFE's emitter service that only this copy holds; the proxy that uses them is built once,
// as SICFE_pro's, so they stand in its namespace.
namespace Galtefen.JSMS.Business.SICFE_pro {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class Impresora {
        
        private bool colorField;
        
        private bool colorFieldSpecified;
        
        private string nombreField;
        
        private string papelField;
        
        private bool porDefectoField;
        
        private bool porDefectoFieldSpecified;
        
        public bool Color {
            get {
                return this.colorField;
            }
            set {
                this.colorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ColorSpecified {
            get {
                return this.colorFieldSpecified;
            }
            set {
                this.colorFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Nombre {
            get {
                return this.nombreField;
            }
            set {
                this.nombreField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Papel {
            get {
                return this.papelField;
            }
            set {
                this.papelField = value;
            }
        }
        
        public bool PorDefecto {
            get {
                return this.porDefectoField;
            }
            set {
                this.porDefectoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PorDefectoSpecified {
            get {
                return this.porDefectoFieldSpecified;
            }
            set {
                this.porDefectoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class datosCAE {
        
        private System.Nullable<int> dnroField;
        
        private bool dnroFieldSpecified;
        
        private System.Nullable<System.DateTime> fvtoField;
        
        private bool fvtoFieldSpecified;
        
        private System.Nullable<int> hnroField;
        
        private bool hnroFieldSpecified;
        
        private System.Nullable<decimal> nautoField;
        
        private bool nautoFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> dnro {
            get {
                return this.dnroField;
            }
            set {
                this.dnroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dnroSpecified {
            get {
                return this.dnroFieldSpecified;
            }
            set {
                this.dnroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fvto {
            get {
                return this.fvtoField;
            }
            set {
                this.fvtoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fvtoSpecified {
            get {
                return this.fvtoFieldSpecified;
            }
            set {
                this.fvtoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> hnro {
            get {
                return this.hnroField;
            }
            set {
                this.hnroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hnroSpecified {
            get {
                return this.hnroFieldSpecified;
            }
            set {
                this.hnroFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> nauto {
            get {
                return this.nautoField;
            }
            set {
                this.nautoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nautoSpecified {
            get {
                return this.nautoFieldSpecified;
            }
            set {
                this.nautoFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaInformeCierreDeCaja))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaObtenerCFE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaDatosEmisorReceptor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaEmisorReceptorElectronico))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaCertificados))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaVersion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaObtenerClientesElectronicos))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaObtenerProveedoresElectronicos))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SicfeRespuestaConsolidar))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ObtenerTemplateImpresionRespuesta))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespuestaObtenerCAE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaEstadoCFE))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaPing))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReservarNro))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespuestaObtenerCFEsRecibidosExtendido))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespuestaObtenerReceptoresNoElectronicos))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespuestaObtenerCFEsRecibidos))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaReimpresion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespuestaObtenerRecursosImpresion))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaObtenerXML))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaBuffer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SICFERespuestaEnvioCFE))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuesta {
        
        private int codigoField;
        
        private bool codigoFieldSpecified;
        
        private string descripcionField;
        
        public int Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CodigoSpecified {
            get {
                return this.codigoFieldSpecified;
            }
            set {
                this.codigoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaInformeCierreDeCaja : SICFERespuesta {
        
        private InformeCierreDeCaja informeField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public InformeCierreDeCaja Informe {
            get {
                return this.informeField;
            }
            set {
                this.informeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class SICFERespuestaObtenerCFE : SICFERespuesta {
        
        private string docreceptorField;
        
        private string estadoEnvioReceptorNEField;
        
        private string estadoenvioDGIField;
        
        private string estadoenvioreceptorField;
        
        private System.Nullable<System.DateTime> fechafirmaField;
        
        private bool fechafirmaFieldSpecified;
        
        private System.Nullable<System.DateTime> femisionField;
        
        private bool femisionFieldSpecified;
        
        private System.Nullable<System.DateTime> fyhrecibidoField;
        
        private bool fyhrecibidoFieldSpecified;
        
        private string imagenQRField;
        
        private string linkQRField;
        
        private int numeroField;
        
        private bool numeroFieldSpecified;
        
        private int observadoField;
        
        private bool observadoFieldSpecified;
        
        private string referenciaerpField;
        
        private string serieField;
        
        private int sucursalField;
        
        private bool sucursalFieldSpecified;
        
        private int tipoField;
        
        private bool tipoFieldSpecified;
        
        private string xmlField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string docreceptor {
            get {
                return this.docreceptorField;
            }
            set {
                this.docreceptorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string estadoEnvioReceptorNE {
            get {
                return this.estadoEnvioReceptorNEField;
            }
            set {
                this.estadoEnvioReceptorNEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string estadoenvioDGI {
            get {
                return this.estadoenvioDGIField;
            }
            set {
                this.estadoenvioDGIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string estadoenvioreceptor {
            get {
                return this.estadoenvioreceptorField;
            }
            set {
                this.estadoenvioreceptorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fechafirma {
            get {
                return this.fechafirmaField;
            }
            set {
                this.fechafirmaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechafirmaSpecified {
            get {
                return this.fechafirmaFieldSpecified;
            }
            set {
                this.fechafirmaFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> femision {
            get {
                return this.femisionField;
            }
            set {
                this.femisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool femisionSpecified {
            get {
                return this.femisionFieldSpecified;
            }
            set {
                this.femisionFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fyhrecibido {
            get {
                return this.fyhrecibidoField;
            }
            set {
                this.fyhrecibidoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fyhrecibidoSpecified {
            get {
                return this.fyhrecibidoFieldSpecified;
            }
            set {
                this.fyhrecibidoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string imagenQR {
            get {
                return this.imagenQRField;
            }
            set {
                this.imagenQRField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string linkQR {
            get {
                return this.linkQRField;
            }
            set {
                this.linkQRField = value;
            }
        }
        
        public int numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool numeroSpecified {
            get {
                return this.numeroFieldSpecified;
            }
            set {
                this.numeroFieldSpecified = value;
            }
        }
        
        public int observado {
            get {
                return this.observadoField;
            }
            set {
                this.observadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool observadoSpecified {
            get {
                return this.observadoFieldSpecified;
            }
            set {
                this.observadoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string referenciaerp {
            get {
                return this.referenciaerpField;
            }
            set {
                this.referenciaerpField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        public int sucursal {
            get {
                return this.sucursalField;
            }
            set {
                this.sucursalField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sucursalSpecified {
            get {
                return this.sucursalFieldSpecified;
            }
            set {
                this.sucursalFieldSpecified = value;
            }
        }
        
        public int tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool tipoSpecified {
            get {
                return this.tipoFieldSpecified;
            }
            set {
                this.tipoFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string xml {
            get {
                return this.xmlField;
            }
            set {
                this.xmlField = value;
            }
        }
    }
}
#pragma warning restore 1591
