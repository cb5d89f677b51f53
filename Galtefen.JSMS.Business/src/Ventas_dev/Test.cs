using DT_RESPUESTA = global::Galtefen.JSMS.Business.CorteCaja.DT_RESPUESTA;
using System;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.Ventas_dev
{

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class E1WPB06
    {

        private string vORZEICHENField;

        private string zAHLARTField;

        private string sUMMEField;

        private string cCINSField;

        private string wAEHRUNGField;

        private string kARTENNRField;

        private string kARTENFNRField;

        private string gUELTABField;

        private string gUELTBISField;

        private string kONTOINHField;

        private string bANKLZField;

        private string kONTONRField;

        private string aUTORINRField;

        private string tERMIDField;

        private string tRTIMEField;

        private string zUONRField;

        private string rEFERENZ1Field;

        private string rEFERENZ2Field;

        private string cCBEGField;

        private string cSOURField;

        private string sETTLField;

        private string aUTRAField;

        private string lOCIDField;

        private string rEACTField;

        private string fLGAUField;

        private string cONDIDField;

        private string cONDID20Field;

        private string cARDGUIDField;

        private string eNCTYPEField;

        private string sEGMENTField;

        public E1WPB06()
        {
            this.sEGMENTField = "1";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORZEICHEN
        {
            get
            {
                return this.vORZEICHENField;
            }
            set
            {
                this.vORZEICHENField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ZAHLART
        {
            get
            {
                return this.zAHLARTField;
            }
            set
            {
                this.zAHLARTField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SUMME
        {
            get
            {
                return this.sUMMEField;
            }
            set
            {
                this.sUMMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CCINS
        {
            get
            {
                return this.cCINSField;
            }
            set
            {
                this.cCINSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string WAEHRUNG
        {
            get
            {
                return this.wAEHRUNGField;
            }
            set
            {
                this.wAEHRUNGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KARTENNR
        {
            get
            {
                return this.kARTENNRField;
            }
            set
            {
                this.kARTENNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KARTENFNR
        {
            get
            {
                return this.kARTENFNRField;
            }
            set
            {
                this.kARTENFNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GUELTAB
        {
            get
            {
                return this.gUELTABField;
            }
            set
            {
                this.gUELTABField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string GUELTBIS
        {
            get
            {
                return this.gUELTBISField;
            }
            set
            {
                this.gUELTBISField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KONTOINH
        {
            get
            {
                return this.kONTOINHField;
            }
            set
            {
                this.kONTOINHField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BANKLZ
        {
            get
            {
                return this.bANKLZField;
            }
            set
            {
                this.bANKLZField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KONTONR
        {
            get
            {
                return this.kONTONRField;
            }
            set
            {
                this.kONTONRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AUTORINR
        {
            get
            {
                return this.aUTORINRField;
            }
            set
            {
                this.aUTORINRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TERMID
        {
            get
            {
                return this.tERMIDField;
            }
            set
            {
                this.tERMIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TRTIME
        {
            get
            {
                return this.tRTIMEField;
            }
            set
            {
                this.tRTIMEField = value;
            }
        }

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

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFERENZ1
        {
            get
            {
                return this.rEFERENZ1Field;
            }
            set
            {
                this.rEFERENZ1Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFERENZ2
        {
            get
            {
                return this.rEFERENZ2Field;
            }
            set
            {
                this.rEFERENZ2Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CCBEG
        {
            get
            {
                return this.cCBEGField;
            }
            set
            {
                this.cCBEGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CSOUR
        {
            get
            {
                return this.cSOURField;
            }
            set
            {
                this.cSOURField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SETTL
        {
            get
            {
                return this.sETTLField;
            }
            set
            {
                this.sETTLField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AUTRA
        {
            get
            {
                return this.aUTRAField;
            }
            set
            {
                this.aUTRAField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string LOCID
        {
            get
            {
                return this.lOCIDField;
            }
            set
            {
                this.lOCIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REACT
        {
            get
            {
                return this.rEACTField;
            }
            set
            {
                this.rEACTField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string FLGAU
        {
            get
            {
                return this.fLGAUField;
            }
            set
            {
                this.fLGAUField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONDID
        {
            get
            {
                return this.cONDIDField;
            }
            set
            {
                this.cONDIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONDID20
        {
            get
            {
                return this.cONDID20Field;
            }
            set
            {
                this.cONDID20Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CARDGUID
        {
            get
            {
                return this.cARDGUIDField;
            }
            set
            {
                this.cARDGUIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ENCTYPE
        {
            get
            {
                return this.eNCTYPEField;
            }
            set
            {
                this.eNCTYPEField = value;
            }
        }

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class E1WPB07
    {

        private string tAXCODEField;

        private string tAXVALUEField;

        private string sEGMENTField;

        public E1WPB07()
        {
            this.sEGMENTField = "1";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXCODE
        {
            get
            {
                return this.tAXCODEField;
            }
            set
            {
                this.tAXCODEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TAXVALUE
        {
            get
            {
                return this.tAXVALUEField;
            }
            set
            {
                this.tAXVALUEField = value;
            }
        }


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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class E1WPB05
    {

        private string vORZEICHENField;

        private string rABATTARTField;

        private string rABSATZField;

        private string rABVALUEField;

        private string cONDIDField;

        private string cONDID20Field;

        private string qUALCONDIDField;

        private string bBYNRField;

        private string sEGMENTField;

        public E1WPB05()
        {
            this.sEGMENTField = "1";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORZEICHEN
        {
            get
            {
                return this.vORZEICHENField;
            }
            set
            {
                this.vORZEICHENField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RABATTART
        {
            get
            {
                return this.rABATTARTField;
            }
            set
            {
                this.rABATTARTField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RABSATZ
        {
            get
            {
                return this.rABSATZField;
            }
            set
            {
                this.rABSATZField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string RABVALUE
        {
            get
            {
                return this.rABVALUEField;
            }
            set
            {
                this.rABVALUEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONDID
        {
            get
            {
                return this.cONDIDField;
            }
            set
            {
                this.cONDIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONDID20
        {
            get
            {
                return this.cONDID20Field;
            }
            set
            {
                this.cONDID20Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QUALCONDID
        {
            get
            {
                return this.qUALCONDIDField;
            }
            set
            {
                this.qUALCONDIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BBYNR
        {
            get
            {
                return this.bBYNRField;
            }
            set
            {
                this.bBYNRField = value;
            }
        }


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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class E1WXX01
    {

        private string fLDGRPField;

        private string fLDNAMEField;

        private string fLDVALField;

        private string sEGMENTField;

        public E1WXX01()
        {
            this.sEGMENTField = "1";
        }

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class E1WPB04
    {

        private string mWSKZField;

        private string mWSBTField;

        private string sEGMENTField;

        public E1WPB04()
        {
            this.sEGMENTField = "1";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MWSKZ
        {
            get
            {
                return this.mWSKZField;
            }
            set
            {
                this.mWSKZField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MWSBT
        {
            get
            {
                return this.mWSBTField;
            }
            set
            {
                this.mWSBTField = value;
            }
        }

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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class E1WPB03
    {

        private string vORZEICHENField;

        private string kONDITIONField;

        private string kONDVALUEField;

        private string cONDIDField;

        private string cONDID20Field;

        private string qUALCONDIDField;

        private string bBYNRField;

        private string sEGMENTField;

        public E1WPB03()
        {
            this.sEGMENTField = "1";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORZEICHEN
        {
            get
            {
                return this.vORZEICHENField;
            }
            set
            {
                this.vORZEICHENField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KONDITION
        {
            get
            {
                return this.kONDITIONField;
            }
            set
            {
                this.kONDITIONField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KONDVALUE
        {
            get
            {
                return this.kONDVALUEField;
            }
            set
            {
                this.kONDVALUEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONDID
        {
            get
            {
                return this.cONDIDField;
            }
            set
            {
                this.cONDIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CONDID20
        {
            get
            {
                return this.cONDID20Field;
            }
            set
            {
                this.cONDID20Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QUALCONDID
        {
            get
            {
                return this.qUALCONDIDField;
            }
            set
            {
                this.qUALCONDIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BBYNR
        {
            get
            {
                return this.bBYNRField;
            }
            set
            {
                this.bBYNRField = value;
            }
        }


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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZE1WPB02
    {

        private string vORGANGARTField;

        private string qUALARTNRField;

        private string aRTNRField;

        private string sERIENNRField;

        private string vORZEICHENField;

        private string mENGEField;

        private string vERKAEUFERField;

        private string aKTIONSNRField;

        private string rEFBONNRField;

        private string aRTNR_LONGField;

        private string sEASON_YRField;

        private string sEASONField;

        private string cOLLECTIONField;

        private string tHEMEField;

        private string pOSUUIDField;

        private E1WPB03[] e1WPB03Field;

        private E1WPB04[] e1WPB04Field;

        private E1WXX01[] e1WXX01Field;

        private string sEGMENTField;

        public ZE1WPB02()
        {
            this.sEGMENTField = "1";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORGANGART
        {
            get
            {
                return this.vORGANGARTField;
            }
            set
            {
                this.vORGANGARTField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QUALARTNR
        {
            get
            {
                return this.qUALARTNRField;
            }
            set
            {
                this.qUALARTNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARTNR
        {
            get
            {
                return this.aRTNRField;
            }
            set
            {
                this.aRTNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SERIENNR
        {
            get
            {
                return this.sERIENNRField;
            }
            set
            {
                this.sERIENNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORZEICHEN
        {
            get
            {
                return this.vORZEICHENField;
            }
            set
            {
                this.vORZEICHENField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string MENGE
        {
            get
            {
                return this.mENGEField;
            }
            set
            {
                this.mENGEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VERKAEUFER
        {
            get
            {
                return this.vERKAEUFERField;
            }
            set
            {
                this.vERKAEUFERField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string AKTIONSNR
        {
            get
            {
                return this.aKTIONSNRField;
            }
            set
            {
                this.aKTIONSNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string REFBONNR
        {
            get
            {
                return this.rEFBONNRField;
            }
            set
            {
                this.rEFBONNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string ARTNR_LONG
        {
            get
            {
                return this.aRTNR_LONGField;
            }
            set
            {
                this.aRTNR_LONGField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SEASON_YR
        {
            get
            {
                return this.sEASON_YRField;
            }
            set
            {
                this.sEASON_YRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string SEASON
        {
            get
            {
                return this.sEASONField;
            }
            set
            {
                this.sEASONField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string COLLECTION
        {
            get
            {
                return this.cOLLECTIONField;
            }
            set
            {
                this.cOLLECTIONField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string THEME
        {
            get
            {
                return this.tHEMEField;
            }
            set
            {
                this.tHEMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSUUID
        {
            get
            {
                return this.pOSUUIDField;
            }
            set
            {
                this.pOSUUIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("E1WPB03", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public E1WPB03[] E1WPB03
        {
            get
            {
                return this.e1WPB03Field;
            }
            set
            {
                this.e1WPB03Field = value;
            }
        }



        [System.Xml.Serialization.XmlElementAttribute("E1WPB04", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public E1WPB04[] E1WPB04
        {
            get
            {
                return this.e1WPB04Field;
            }
            set
            {
                this.e1WPB04Field = value;
            }
        }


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

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9032.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ZE1WPB01
    {

        private string pOSKREISField;

        private string kASSIDField;

        private string vORGDATUMField;

        private string vORGZEITField;

        private string bONNUMMERField;

        private string qUALKDNRField;

        private string kUNDNRField;

        private string kASSIERERField;

        private string cSHNAMEField;

        private string bELEGWAERSField;

        private string pOSKURSFField;

        private ZE1WPB02[] zE1WPB02Field;

        private E1WPB05[] e1WPB05Field;

        private E1WPB07[] e1WPB07Field;

        private E1WPB06[] e1WPB06Field;

        private string sEGMENTField;

        public ZE1WPB01()
        {
            this.sEGMENTField = "1";
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSKREIS
        {
            get
            {
                return this.pOSKREISField;
            }
            set
            {
                this.pOSKREISField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KASSID
        {
            get
            {
                return this.kASSIDField;
            }
            set
            {
                this.kASSIDField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORGDATUM
        {
            get
            {
                return this.vORGDATUMField;
            }
            set
            {
                this.vORGDATUMField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string VORGZEIT
        {
            get
            {
                return this.vORGZEITField;
            }
            set
            {
                this.vORGZEITField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BONNUMMER
        {
            get
            {
                return this.bONNUMMERField;
            }
            set
            {
                this.bONNUMMERField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string QUALKDNR
        {
            get
            {
                return this.qUALKDNRField;
            }
            set
            {
                this.qUALKDNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KUNDNR
        {
            get
            {
                return this.kUNDNRField;
            }
            set
            {
                this.kUNDNRField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string KASSIERER
        {
            get
            {
                return this.kASSIERERField;
            }
            set
            {
                this.kASSIERERField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string CSHNAME
        {
            get
            {
                return this.cSHNAMEField;
            }
            set
            {
                this.cSHNAMEField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string BELEGWAERS
        {
            get
            {
                return this.bELEGWAERSField;
            }
            set
            {
                this.bELEGWAERSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string POSKURSF
        {
            get
            {
                return this.pOSKURSFField;
            }
            set
            {
                this.pOSKURSFField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ZE1WPB02", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ZE1WPB02[] ZE1WPB02
        {
            get
            {
                return this.zE1WPB02Field;
            }
            set
            {
                this.zE1WPB02Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("E1WPB05", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public E1WPB05[] E1WPB05
        {
            get
            {
                return this.e1WPB05Field;
            }
            set
            {
                this.e1WPB05Field = value;
            }
        }



        [System.Xml.Serialization.XmlElementAttribute("E1WPB07", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public E1WPB07[] E1WPB07
        {
            get
            {
                return this.e1WPB07Field;
            }
            set
            {
                this.e1WPB07Field = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("E1WPB06", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public E1WPB06[] E1WPB06
        {
            get
            {
                return this.e1WPB06Field;
            }
            set
            {
                this.e1WPB06Field = value;
            }
        }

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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SI_VENTA_CREACION_OSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {

        private object[] results;

        internal SI_VENTA_CREACION_OSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
            base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public DT_RESPUESTA Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((DT_RESPUESTA)(this.results[0]));
            }
        }
    }
}
