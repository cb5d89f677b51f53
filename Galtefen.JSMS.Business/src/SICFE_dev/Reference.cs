namespace Galtefen.JSMS.Business.SICFE_dev {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class DatosResumenCFE {
        
        private string monedaField;
        
        private decimal montoNoFacturableField;
        
        private bool montoNoFacturableFieldSpecified;
        
        private decimal montoTotalField;
        
        private bool montoTotalFieldSpecified;
        
        private decimal montoTotalRetenidoField;
        
        private bool montoTotalRetenidoFieldSpecified;
        
        private int numeroField;
        
        private bool numeroFieldSpecified;
        
        private string serieField;
        
        private short tipoCFEField;
        
        private bool tipoCFEFieldSpecified;
        
        private string usuarioField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Moneda {
            get {
                return this.monedaField;
            }
            set {
                this.monedaField = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoNoFacturable {
            get {
                return this.montoNoFacturableField;
            }
            set {
                this.montoNoFacturableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoNoFacturableSpecified {
            get {
                return this.montoNoFacturableFieldSpecified;
            }
            set {
                this.montoNoFacturableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoTotal {
            get {
                return this.montoTotalField;
            }
            set {
                this.montoTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoTotalSpecified {
            get {
                return this.montoTotalFieldSpecified;
            }
            set {
                this.montoTotalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoTotalRetenido {
            get {
                return this.montoTotalRetenidoField;
            }
            set {
                this.montoTotalRetenidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoTotalRetenidoSpecified {
            get {
                return this.montoTotalRetenidoFieldSpecified;
            }
            set {
                this.montoTotalRetenidoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumeroSpecified {
            get {
                return this.numeroFieldSpecified;
            }
            set {
                this.numeroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        /// <remarks/>
        public short TipoCFE {
            get {
                return this.tipoCFEField;
            }
            set {
                this.tipoCFEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoCFESpecified {
            get {
                return this.tipoCFEFieldSpecified;
            }
            set {
                this.tipoCFEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class DatosResumenCAE {
        
        private System.Nullable<int> primerNroField;
        
        private bool primerNroFieldSpecified;
        
        private string primerSerieField;
        
        private short tipoCFEField;
        
        private bool tipoCFEFieldSpecified;
        
        private System.Nullable<int> ultimaJornadNroField;
        
        private bool ultimaJornadNroFieldSpecified;
        
        private string ultimaJornadaSerieField;
        
        private System.Nullable<int> ultimoNroField;
        
        private bool ultimoNroFieldSpecified;
        
        private string ultimoSerieField;
        
        private string usuarioField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> PrimerNro {
            get {
                return this.primerNroField;
            }
            set {
                this.primerNroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PrimerNroSpecified {
            get {
                return this.primerNroFieldSpecified;
            }
            set {
                this.primerNroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PrimerSerie {
            get {
                return this.primerSerieField;
            }
            set {
                this.primerSerieField = value;
            }
        }
        
        /// <remarks/>
        public short TipoCFE {
            get {
                return this.tipoCFEField;
            }
            set {
                this.tipoCFEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoCFESpecified {
            get {
                return this.tipoCFEFieldSpecified;
            }
            set {
                this.tipoCFEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UltimaJornadNro {
            get {
                return this.ultimaJornadNroField;
            }
            set {
                this.ultimaJornadNroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UltimaJornadNroSpecified {
            get {
                return this.ultimaJornadNroFieldSpecified;
            }
            set {
                this.ultimaJornadNroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UltimaJornadaSerie {
            get {
                return this.ultimaJornadaSerieField;
            }
            set {
                this.ultimaJornadaSerieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> UltimoNro {
            get {
                return this.ultimoNroField;
            }
            set {
                this.ultimoNroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UltimoNroSpecified {
            get {
                return this.ultimoNroFieldSpecified;
            }
            set {
                this.ultimoNroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UltimoSerie {
            get {
                return this.ultimoSerieField;
            }
            set {
                this.ultimoSerieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class DatosMontoVenta {
        
        private string monedaField;
        
        private decimal montoEspoYAsimField;
        
        private bool montoEspoYAsimFieldSpecified;
        
        private decimal montoIVAOtraField;
        
        private bool montoIVAOtraFieldSpecified;
        
        private decimal montoIVASuspensoField;
        
        private bool montoIVASuspensoFieldSpecified;
        
        private decimal montoIVATasaBasicaField;
        
        private bool montoIVATasaBasicaFieldSpecified;
        
        private decimal montoIVATasaMinField;
        
        private bool montoIVATasaMinFieldSpecified;
        
        private decimal montoImpuestoPercepcionField;
        
        private bool montoImpuestoPercepcionFieldSpecified;
        
        private decimal montoNetoIVATasaBasicaField;
        
        private bool montoNetoIVATasaBasicaFieldSpecified;
        
        private decimal montoNetoIVATasaMinField;
        
        private bool montoNetoIVATasaMinFieldSpecified;
        
        private decimal montoNetoIVATasaOtraField;
        
        private bool montoNetoIVATasaOtraFieldSpecified;
        
        private decimal montoNoFacturableField;
        
        private bool montoNoFacturableFieldSpecified;
        
        private decimal montoNoGravadoField;
        
        private bool montoNoGravadoFieldSpecified;
        
        private decimal montoTotalField;
        
        private bool montoTotalFieldSpecified;
        
        private decimal montoTotalRetenidoField;
        
        private bool montoTotalRetenidoFieldSpecified;
        
        private string usuarioField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Moneda {
            get {
                return this.monedaField;
            }
            set {
                this.monedaField = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoEspoYAsim {
            get {
                return this.montoEspoYAsimField;
            }
            set {
                this.montoEspoYAsimField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoEspoYAsimSpecified {
            get {
                return this.montoEspoYAsimFieldSpecified;
            }
            set {
                this.montoEspoYAsimFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoIVAOtra {
            get {
                return this.montoIVAOtraField;
            }
            set {
                this.montoIVAOtraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoIVAOtraSpecified {
            get {
                return this.montoIVAOtraFieldSpecified;
            }
            set {
                this.montoIVAOtraFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoIVASuspenso {
            get {
                return this.montoIVASuspensoField;
            }
            set {
                this.montoIVASuspensoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoIVASuspensoSpecified {
            get {
                return this.montoIVASuspensoFieldSpecified;
            }
            set {
                this.montoIVASuspensoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoIVATasaBasica {
            get {
                return this.montoIVATasaBasicaField;
            }
            set {
                this.montoIVATasaBasicaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoIVATasaBasicaSpecified {
            get {
                return this.montoIVATasaBasicaFieldSpecified;
            }
            set {
                this.montoIVATasaBasicaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoIVATasaMin {
            get {
                return this.montoIVATasaMinField;
            }
            set {
                this.montoIVATasaMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoIVATasaMinSpecified {
            get {
                return this.montoIVATasaMinFieldSpecified;
            }
            set {
                this.montoIVATasaMinFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoImpuestoPercepcion {
            get {
                return this.montoImpuestoPercepcionField;
            }
            set {
                this.montoImpuestoPercepcionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoImpuestoPercepcionSpecified {
            get {
                return this.montoImpuestoPercepcionFieldSpecified;
            }
            set {
                this.montoImpuestoPercepcionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoNetoIVATasaBasica {
            get {
                return this.montoNetoIVATasaBasicaField;
            }
            set {
                this.montoNetoIVATasaBasicaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoNetoIVATasaBasicaSpecified {
            get {
                return this.montoNetoIVATasaBasicaFieldSpecified;
            }
            set {
                this.montoNetoIVATasaBasicaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoNetoIVATasaMin {
            get {
                return this.montoNetoIVATasaMinField;
            }
            set {
                this.montoNetoIVATasaMinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoNetoIVATasaMinSpecified {
            get {
                return this.montoNetoIVATasaMinFieldSpecified;
            }
            set {
                this.montoNetoIVATasaMinFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoNetoIVATasaOtra {
            get {
                return this.montoNetoIVATasaOtraField;
            }
            set {
                this.montoNetoIVATasaOtraField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoNetoIVATasaOtraSpecified {
            get {
                return this.montoNetoIVATasaOtraFieldSpecified;
            }
            set {
                this.montoNetoIVATasaOtraFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoNoFacturable {
            get {
                return this.montoNoFacturableField;
            }
            set {
                this.montoNoFacturableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoNoFacturableSpecified {
            get {
                return this.montoNoFacturableFieldSpecified;
            }
            set {
                this.montoNoFacturableFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoNoGravado {
            get {
                return this.montoNoGravadoField;
            }
            set {
                this.montoNoGravadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoNoGravadoSpecified {
            get {
                return this.montoNoGravadoFieldSpecified;
            }
            set {
                this.montoNoGravadoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoTotal {
            get {
                return this.montoTotalField;
            }
            set {
                this.montoTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoTotalSpecified {
            get {
                return this.montoTotalFieldSpecified;
            }
            set {
                this.montoTotalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MontoTotalRetenido {
            get {
                return this.montoTotalRetenidoField;
            }
            set {
                this.montoTotalRetenidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MontoTotalRetenidoSpecified {
            get {
                return this.montoTotalRetenidoFieldSpecified;
            }
            set {
                this.montoTotalRetenidoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class DatosCantidadCFE {
        
        private int cantidadContadoField;
        
        private bool cantidadContadoFieldSpecified;
        
        private int cantidadCreditoField;
        
        private bool cantidadCreditoFieldSpecified;
        
        private int cantidadRechazadoField;
        
        private bool cantidadRechazadoFieldSpecified;
        
        private int cantidadTotalField;
        
        private bool cantidadTotalFieldSpecified;
        
        private short tipoCFEField;
        
        private bool tipoCFEFieldSpecified;
        
        private string usuarioField;

        /// <remarks/>
        public int CantidadContado {
            get {
                return this.cantidadContadoField;
            }
            set {
                this.cantidadContadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CantidadContadoSpecified {
            get {
                return this.cantidadContadoFieldSpecified;
            }
            set {
                this.cantidadContadoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int CantidadCredito {
            get {
                return this.cantidadCreditoField;
            }
            set {
                this.cantidadCreditoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CantidadCreditoSpecified {
            get {
                return this.cantidadCreditoFieldSpecified;
            }
            set {
                this.cantidadCreditoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int CantidadRechazado {
            get {
                return this.cantidadRechazadoField;
            }
            set {
                this.cantidadRechazadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CantidadRechazadoSpecified {
            get {
                return this.cantidadRechazadoFieldSpecified;
            }
            set {
                this.cantidadRechazadoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public int CantidadTotal {
            get {
                return this.cantidadTotalField;
            }
            set {
                this.cantidadTotalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CantidadTotalSpecified {
            get {
                return this.cantidadTotalFieldSpecified;
            }
            set {
                this.cantidadTotalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public short TipoCFE {
            get {
                return this.tipoCFEField;
            }
            set {
                this.tipoCFEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoCFESpecified {
            get {
                return this.tipoCFEFieldSpecified;
            }
            set {
                this.tipoCFEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Usuario {
            get {
                return this.usuarioField;
            }
            set {
                this.usuarioField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public partial class InformeCierreDeCaja {
        
        private DatosCantidadCFE[] cantidadesCFEField;
        
        private System.DateTime fechaGeneradoField;
        
        private bool fechaGeneradoFieldSpecified;
        
        private DatosMontoVenta[] montosVentasField;
        
        private DatosResumenCAE[] numeracionUtilizadaField;
        
        private string puntoVentaField;
        
        private string rucEmisorField;
        
        private DatosResumenCFE[] ultimosCFEField;
        
        private string usuarioGeneradoField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public DatosCantidadCFE[] CantidadesCFE {
            get {
                return this.cantidadesCFEField;
            }
            set {
                this.cantidadesCFEField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaGenerado {
            get {
                return this.fechaGeneradoField;
            }
            set {
                this.fechaGeneradoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FechaGeneradoSpecified {
            get {
                return this.fechaGeneradoFieldSpecified;
            }
            set {
                this.fechaGeneradoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public DatosMontoVenta[] MontosVentas {
            get {
                return this.montosVentasField;
            }
            set {
                this.montosVentasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public DatosResumenCAE[] NumeracionUtilizada {
            get {
                return this.numeracionUtilizadaField;
            }
            set {
                this.numeracionUtilizadaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PuntoVenta {
            get {
                return this.puntoVentaField;
            }
            set {
                this.puntoVentaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RucEmisor {
            get {
                return this.rucEmisorField;
            }
            set {
                this.rucEmisorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)]
        public DatosResumenCFE[] UltimosCFE {
            get {
                return this.ultimosCFEField;
            }
            set {
                this.ultimosCFEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string UsuarioGenerado {
            get {
                return this.usuarioGeneradoField;
            }
            set {
                this.usuarioGeneradoField = value;
            }
        }
    }
}
