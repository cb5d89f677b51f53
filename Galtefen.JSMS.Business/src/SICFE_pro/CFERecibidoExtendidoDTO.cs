namespace Galtefen.JSMS.Business.SICFE_pro {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public class CFERecibidoExtendidoDTO {
        private int desdeNroCAEField;

        private bool desdeNroCAEFieldSpecified;

        private string estadoField;
        
        private string fechaEmisionField;
        
        private System.DateTime fechaProcesadoField;
        
        private bool fechaProcesadoFieldSpecified;
        
        private string fechaVencimientoField;
        
        private string fechaVencimientoCAEField;
        
        private System.Nullable<short> formaPagoField;

        private bool formaPagoFieldSpecified;

        private int hastaNroCAEField;
        
        private bool hastaNroCAEFieldSpecified;
        
        private decimal mntPagarField;
        
        private bool mntPagarFieldSpecified;
        
        private decimal mntTotCreditoFiscalField;
        
        private bool mntTotCreditoFiscalFieldSpecified;
        
        private decimal mntTotRetenidoField;
        
        private bool mntTotRetenidoFieldSpecified;
        
        private string monedaField;
        
        private string nombreComercialField;
        
        private long numeroField;
        
        private bool numeroFieldSpecified;
        
        private long numeroAutorizacionCAEField;
        
        private bool numeroAutorizacionCAEFieldSpecified;
        
        private string razonSocialField;
        
        private string rucEmisorField;
        
        private string serieField;

        private int tipoField;
        
        private bool tipoFieldSpecified;

        private string XMLField;

        /// <remarks/>
        public int DesdeNroCAE
        {
            get
            {
                return this.desdeNroCAEField;
            }
            set
            {
                this.desdeNroCAEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DesdeNroCAESpecified {
            get {
                return this.desdeNroCAEFieldSpecified;
            }
            set {
                this.desdeNroCAEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FechaEmision {
            get {
                return this.fechaEmisionField;
            }
            set {
                this.fechaEmisionField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaProcesado {
            get {
                return this.fechaProcesadoField;
            }
            set {
                this.fechaProcesadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FechaProcesadoSpecified {
            get {
                return this.fechaProcesadoFieldSpecified;
            }
            set {
                this.fechaProcesadoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FechaVencimiento {
            get {
                return this.fechaVencimientoField;
            }
            set {
                this.fechaVencimientoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FechaVencimientoCAE {
            get {
                return this.fechaVencimientoCAEField;
            }
            set {
                this.fechaVencimientoCAEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<short> FormaPago {
            get {
                return this.formaPagoField;
            }
            set {
                this.formaPagoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FormaPagoSpecified {
            get {
                return this.formaPagoFieldSpecified;
            }
            set {
                this.formaPagoFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int HastaNroCAE
        {
            get
            {
                return this.hastaNroCAEField;
            }
            set
            {
                this.hastaNroCAEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HastaNroCAESpecified {
            get {
                return this.hastaNroCAEFieldSpecified;
            }
            set {
                this.hastaNroCAEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MntPagar {
            get {
                return this.mntPagarField;
            }
            set {
                this.mntPagarField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MntPagarSpecified {
            get {
                return this.mntPagarFieldSpecified;
            }
            set {
                this.mntPagarFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MntTotCreditoFiscal {
            get {
                return this.mntTotCreditoFiscalField;
            }
            set {
                this.mntTotCreditoFiscalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MntTotCreditoFiscalSpecified {
            get {
                return this.mntTotCreditoFiscalFieldSpecified;
            }
            set {
                this.mntTotCreditoFiscalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        public decimal MntTotRetenido {
            get {
                return this.mntTotRetenidoField;
            }
            set {
                this.mntTotRetenidoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MntTotRetenidoSpecified {
            get {
                return this.mntTotRetenidoFieldSpecified;
            }
            set {
                this.mntTotRetenidoFieldSpecified = value;
            }
        }
        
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NombreComercial {
            get {
                return this.nombreComercialField;
            }
            set {
                this.nombreComercialField = value;
            }
        }
        
        /// <remarks/>
        public long Numero {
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
        public long NumeroAutorizacionCAE {
            get {
                return this.numeroAutorizacionCAEField;
            }
            set {
                this.numeroAutorizacionCAEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool NumeroAutorizacionCAESpecified {
            get {
                return this.numeroAutorizacionCAEFieldSpecified;
            }
            set {
                this.numeroAutorizacionCAEFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string RazonSocial {
            get {
                return this.razonSocialField;
            }
            set {
                this.razonSocialField = value;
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
        public int Tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TipoSpecified {
            get {
                return this.tipoFieldSpecified;
            }
            set {
                this.tipoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string XML {
            get {
                return this.XMLField;
            }
            set {
                this.XMLField = value;
            }
        }
    }
}
