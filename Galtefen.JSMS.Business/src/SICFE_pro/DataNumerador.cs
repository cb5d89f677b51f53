namespace Galtefen.JSMS.Business.SICFE_pro {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public class DataNumerador {
        
        private string claveField;
        
        private bool EsComodinField;

        private bool EsComodinFieldSpecified;

        private int IdInstalacionField;
        
        private bool IdInstalacionFieldSpecified;
        
        private int IdNumeradorField;
        
        private bool IdNumeradorFieldSpecified;
        
        private string nombreInstalacionField;
        
        private bool sincronizadoField;

        private bool sincronizadoFieldSpecified;

        private string tenantField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
            }
        }
        
        /// <remarks/>
        public bool EsComodin {
            get {
                return this.EsComodinField;
            }
            set {
                this.EsComodinField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EsComodinSpecified {
            get {
                return this.EsComodinFieldSpecified;
            }
            set {
                this.EsComodinFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int IdInstalacion
        {
            get
            {
                return this.IdInstalacionField;
            }
            set
            {
                this.IdInstalacionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdInstalacionSpecified {
            get {
                return this.IdInstalacionFieldSpecified;
            }
            set {
                this.IdInstalacionFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int IdNumerador
        {
            get
            {
                return this.IdNumeradorField;
            }
            set
            {
                this.IdNumeradorField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdNumeradorSpecified {
            get {
                return this.IdNumeradorFieldSpecified;
            }
            set {
                this.IdNumeradorFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string NombreInstalacion {
            get {
                return this.nombreInstalacionField;
            }
            set {
                this.nombreInstalacionField = value;
            }
        }
        
        /// <remarks/>
        public bool Sincronizado {
            get {
                return this.sincronizadoField;
            }
            set {
                this.sincronizadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SincronizadoSpecified {
            get {
                return this.sincronizadoFieldSpecified;
            }
            set {
                this.sincronizadoFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string Tenant {
            get {
                return this.tenantField;
            }
            set {
                this.tenantField = value;
            }
        }
    }
}
