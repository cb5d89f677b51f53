namespace Galtefen.JSMS.Business.SICFE_pro {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public class DatoCAE {
        private int idNumeradorField;

        private bool idNumeradorFieldSpecified;

        private string idNumeradorClaveField;

        private System.Nullable<int> tipoField;

        private bool tipoFieldSpecified;

        private System.Nullable<int> cantusadosField;
        
        private bool cantusadosFieldSpecified;
        
        private System.Nullable<int> dnroField;
        
        private bool dnroFieldSpecified;
        
        private System.Nullable<int> estadoField;
        
        private bool estadoFieldSpecified;
        
        private System.Nullable<System.DateTime> fanulacionField;
        
        private bool fanulacionFieldSpecified;
        
        private System.Nullable<System.DateTime> femisionField;
        
        private bool femisionFieldSpecified;
        
        private System.Nullable<System.DateTime> fvtoField;
        
        private bool fvtoFieldSpecified;
        
        private System.Nullable<int> hnroField;
        
        private bool hnroFieldSpecified;
        
        private System.Nullable<decimal> nautoField;
        
        private bool nautoFieldSpecified;
        
        private string serieField;
        
        private System.Nullable<int> sucursalField;
        
        private bool sucursalFieldSpecified;
        
        private string tautoField;
        
        private string tenantField;
        
        private System.Nullable<int> ultnroField;
        
        private bool ultnroFieldSpecified;
        
        private string xmlField;

        /// <remarks/>
        public int IdNumerador {
            get {
                return this.idNumeradorField;
            }
            set {
                this.idNumeradorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdNumeradorSpecified {
            get {
                return this.idNumeradorFieldSpecified;
            }
            set {
                this.idNumeradorFieldSpecified = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string IdNumeradorClave {
            get {
                return this.idNumeradorClaveField;
            }
            set {
                this.idNumeradorClaveField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Tipo {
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
        public System.Nullable<int> cantusados {
            get {
                return this.cantusadosField;
            }
            set {
                this.cantusadosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool cantusadosSpecified {
            get {
                return this.cantusadosFieldSpecified;
            }
            set {
                this.cantusadosFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> dnro {
            get {
                return this.dnroField;
            }
            set {
                this.dnroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dnroSpecified {
            get {
                return this.dnroFieldSpecified;
            }
            set {
                this.dnroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool estadoSpecified {
            get {
                return this.estadoFieldSpecified;
            }
            set {
                this.estadoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fanulacion {
            get {
                return this.fanulacionField;
            }
            set {
                this.fanulacionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fanulacionSpecified {
            get {
                return this.fanulacionFieldSpecified;
            }
            set {
                this.fanulacionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> femision {
            get {
                return this.femisionField;
            }
            set {
                this.femisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool femisionSpecified {
            get {
                return this.femisionFieldSpecified;
            }
            set {
                this.femisionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> fvto {
            get {
                return this.fvtoField;
            }
            set {
                this.fvtoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fvtoSpecified {
            get {
                return this.fvtoFieldSpecified;
            }
            set {
                this.fvtoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> hnro {
            get {
                return this.hnroField;
            }
            set {
                this.hnroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool hnroSpecified {
            get {
                return this.hnroFieldSpecified;
            }
            set {
                this.hnroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> nauto {
            get {
                return this.nautoField;
            }
            set {
                this.nautoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nautoSpecified {
            get {
                return this.nautoFieldSpecified;
            }
            set {
                this.nautoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string serie {
            get {
                return this.serieField;
            }
            set {
                this.serieField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> sucursal {
            get {
                return this.sucursalField;
            }
            set {
                this.sucursalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sucursalSpecified {
            get {
                return this.sucursalFieldSpecified;
            }
            set {
                this.sucursalFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tauto {
            get {
                return this.tautoField;
            }
            set {
                this.tautoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string tenant {
            get {
                return this.tenantField;
            }
            set {
                this.tenantField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ultnro {
            get {
                return this.ultnroField;
            }
            set {
                this.ultnroField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ultnroSpecified {
            get {
                return this.ultnroFieldSpecified;
            }
            set {
                this.ultnroFieldSpecified = value;
            }
        }
        
        /// <remarks/>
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
