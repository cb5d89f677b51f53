namespace Galtefen.JSMS.Business.SICFE_pro {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")]
    public class DatoTemplateImpresion {
        
        private string codTemplateField;
        
        private System.Nullable<int> EstiloTemplateField;

        private bool EstiloTemplateFieldSpecified;

        private int IdPlantillaField;
        
        private bool IdPlantillaFieldSpecified;
        
        private byte[] templateField;
        
        private string templateNombreField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodTemplate {
            get {
                return this.codTemplateField;
            }
            set {
                this.codTemplateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> EstiloTemplate {
            get {
                return this.EstiloTemplateField;
            }
            set {
                this.EstiloTemplateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EstiloTemplateSpecified {
            get {
                return this.EstiloTemplateFieldSpecified;
            }
            set {
                this.EstiloTemplateFieldSpecified = value;
            }
        }

        /// <remarks/>
        public int IdPlantilla
        {
            get
            {
                return this.IdPlantillaField;
            }
            set
            {
                this.IdPlantillaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IdPlantillaSpecified {
            get {
                return this.IdPlantillaFieldSpecified;
            }
            set {
                this.IdPlantillaFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", IsNullable=true)]
        public byte[] Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string TemplateNombre {
            get {
                return this.templateNombreField;
            }
            set {
                this.templateNombreField = value;
            }
        }
    }
}
