using System;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.CorteCaja
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class E1WXX01
    {

        private string fLDGRPField;

        private string fLDNAMEField;

        private string fLDVALField;

        private string sEGMENTField;

        /// <remarks/>
        public E1WXX01()
        {
            this.sEGMENTField = "1";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FLDGRP
        {
            get
            {
                return this.fLDGRPField;
            }
            set
            {
                this.fLDGRPField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FLDNAME
        {
            get
            {
                return this.fLDNAMEField;
            }
            set
            {
                this.fLDNAMEField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FLDVAL
        {
            get
            {
                return this.fLDVALField;
            }
            set
            {
                this.fLDVALField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SEGMENT
        {
            get
            {
                return this.sEGMENTField;
            }
            set
            {
                this.sEGMENTField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class E1WPF02
    {

        private string pOSNRField;

        private string zUONRField;

        private string kNTOBJECTField;

        private string kOSTLField;

        private string wRBTRField;

        private string wAERSField;

        private E1WXX01[] e1WXX01Field;

        private string sEGMENTField;

        /// <remarks/>
        public E1WPF02()
        {
            this.sEGMENTField = "1";
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSNR
        {
            get
            {
                return this.pOSNRField;
            }
            set
            {
                this.pOSNRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZUONR
        {
            get
            {
                return this.zUONRField;
            }
            set
            {
                this.zUONRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KNTOBJECT
        {
            get
            {
                return this.kNTOBJECTField;
            }
            set
            {
                this.kNTOBJECTField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KOSTL
        {
            get
            {
                return this.kOSTLField;
            }
            set
            {
                this.kOSTLField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WRBTR
        {
            get
            {
                return this.wRBTRField;
            }
            set
            {
                this.wRBTRField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WAERS
        {
            get
            {
                return this.wAERSField;
            }
            set
            {
                this.wAERSField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("E1WXX01", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public E1WXX01[] E1WXX01
        {
            get
            {
                return this.e1WXX01Field;
            }
            set
            {
                this.e1WXX01Field = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string SEGMENT
        {
            get
            {
                return this.sEGMENTField;
            }
            set
            {
                this.sEGMENTField = value;
            }
        }
    }

}
