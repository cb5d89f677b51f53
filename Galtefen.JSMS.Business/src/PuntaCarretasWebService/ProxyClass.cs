using System.Web.Services;
using System.Diagnostics;
using System.Web.Services.Protocols;

using System;
using System.Xml.Serialization;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.PuntaCarretasWebService
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class procesarAltaRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("wsDeclaVtas", IsNullable = false)]
        public entradaWsDeclaVtas[] procesarAlta;

        public procesarAltaRequest()
        {
        }

        public procesarAltaRequest(entradaWsDeclaVtas[] procesarAlta)
        {
            this.procesarAlta = procesarAlta;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class procesarAltaResponse
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP", Order = 0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Resultado", IsNullable = false)]
        public salidaResultado[] procesarAltaReturn;

        public procesarAltaResponse()
        {
        }

        public procesarAltaResponse(salidaResultado[] procesarAltaReturn)
        {
            this.procesarAltaReturn = procesarAltaReturn;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP")]
    public class entradaWsDeclaVtas : object, System.ComponentModel.INotifyPropertyChanged
    {

        private entradaWsDeclaVtasGeneral generalField;

        public entradaWsDeclaVtasGeneral General
        {
            get
            {
                return this.generalField;
            }
            set
            {
                this.generalField = value;
                this.RaisePropertyChanged("General");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP")]
    public class entradaWsDeclaVtasGeneral : object, System.ComponentModel.INotifyPropertyChanged
    {

        private entradaWsDeclaVtasGeneralCab cabField;

        private entradaWsDeclaVtasGeneralDet[] detField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public entradaWsDeclaVtasGeneralCab Cab
        {
            get
            {
                return this.cabField;
            }
            set
            {
                this.cabField = value;
                this.RaisePropertyChanged("Cab");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Det", Order = 1)]
        public entradaWsDeclaVtasGeneralDet[] Det
        {
            get
            {
                return this.detField;
            }
            set
            {
                this.detField = value;
                this.RaisePropertyChanged("Det");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP")]
    public class entradaWsDeclaVtasGeneralCab : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string numeroRUTField;

        private string codigoEmpresaField;

        private int numeroContratoField;

        private string codigoCanalField;

        private string cajaField;

        private int identificadorSecuencialField;

        private int codigoCFEField;

        private int numeroCFEField;

        private string serieCFEField;

        private string monedaCFEField;

        private string fechaEmisionCFEField;

        private string numeroIDCFEField;

        private string nombreIDCFEField;

        private string telefonoIDCFEField;

        private double importeTotalCFEField;

        private double impuestosCFEField;

        private string valorVariable1Field;

        private string valorVariable2Field;

        private string codigoPromocionField;

        public string NumeroRUT
        {
            get
            {
                return this.numeroRUTField;
            }
            set
            {
                this.numeroRUTField = value;
                this.RaisePropertyChanged("NumeroRUT");
            }
        }

        public string CodigoEmpresa
        {
            get
            {
                return this.codigoEmpresaField;
            }
            set
            {
                this.codigoEmpresaField = value;
                this.RaisePropertyChanged("CodigoEmpresa");
            }
        }

        public int NumeroContrato
        {
            get
            {
                return this.numeroContratoField;
            }
            set
            {
                this.numeroContratoField = value;
                this.RaisePropertyChanged("NumeroContrato");
            }
        }

        public string CodigoCanal
        {
            get
            {
                return this.codigoCanalField;
            }
            set
            {
                this.codigoCanalField = value;
                this.RaisePropertyChanged("CodigoCanal");
            }
        }

        public string Caja
        {
            get
            {
                return this.cajaField;
            }
            set
            {
                this.cajaField = value;
                this.RaisePropertyChanged("Caja");
            }
        }

        public int IdentificadorSecuencial
        {
            get
            {
                return this.identificadorSecuencialField;
            }
            set
            {
                this.identificadorSecuencialField = value;
                this.RaisePropertyChanged("IdentificadorSecuencial");
            }
        }

        public int CodigoCFE
        {
            get
            {
                return this.codigoCFEField;
            }
            set
            {
                this.codigoCFEField = value;
                this.RaisePropertyChanged("CodigoCFE");
            }
        }

        public int NumeroCFE
        {
            get
            {
                return this.numeroCFEField;
            }
            set
            {
                this.numeroCFEField = value;
                this.RaisePropertyChanged("NumeroCFE");
            }
        }

        public string SerieCFE
        {
            get
            {
                return this.serieCFEField;
            }
            set
            {
                this.serieCFEField = value;
                this.RaisePropertyChanged("SerieCFE");
            }
        }

        public string MonedaCFE
        {
            get
            {
                return this.monedaCFEField;
            }
            set
            {
                this.monedaCFEField = value;
                this.RaisePropertyChanged("MonedaCFE");
            }
        }

        public string FechaEmisionCFE
        {
            get
            {
                return this.fechaEmisionCFEField;
            }
            set
            {
                this.fechaEmisionCFEField = value;
                this.RaisePropertyChanged("FechaEmisionCFE");
            }
        }

        public string NumeroIDCFE
        {
            get
            {
                return this.numeroIDCFEField;
            }
            set
            {
                this.numeroIDCFEField = value;
                this.RaisePropertyChanged("NumeroIDCFE");
            }
        }

        public string NombreIDCFE
        {
            get
            {
                return this.nombreIDCFEField;
            }
            set
            {
                this.nombreIDCFEField = value;
                this.RaisePropertyChanged("NombreIDCFE");
            }
        }

        public string TelefonoIDCFE
        {
            get
            {
                return this.telefonoIDCFEField;
            }
            set
            {
                this.telefonoIDCFEField = value;
                this.RaisePropertyChanged("TelefonoIDCFE");
            }
        }

        public double ImporteTotalCFE
        {
            get
            {
                return this.importeTotalCFEField;
            }
            set
            {
                this.importeTotalCFEField = value;
                this.RaisePropertyChanged("ImporteTotalCFE");
            }
        }

        public double ImpuestosCFE
        {
            get
            {
                return this.impuestosCFEField;
            }
            set
            {
                this.impuestosCFEField = value;
                this.RaisePropertyChanged("ImpuestosCFE");
            }
        }

        public string ValorVariable1
        {
            get
            {
                return this.valorVariable1Field;
            }
            set
            {
                this.valorVariable1Field = value;
                this.RaisePropertyChanged("ValorVariable1");
            }
        }

        public string ValorVariable2
        {
            get
            {
                return this.valorVariable2Field;
            }
            set
            {
                this.valorVariable2Field = value;
                this.RaisePropertyChanged("ValorVariable2");
            }
        }

        public string CodigoPromocion
        {
            get
            {
                return this.codigoPromocionField;
            }
            set
            {
                this.codigoPromocionField = value;
                this.RaisePropertyChanged("CodigoPromocion");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP")]
    public class entradaWsDeclaVtasGeneralDet : object, System.ComponentModel.INotifyPropertyChanged
    {

        private string rubroField;

        private string codigoMedioPagoField;

        private double importeField;

        private string valorVariable1_1Field;

        private string valorVariable2_1Field;

        public string Rubro
        {
            get
            {
                return this.rubroField;
            }
            set
            {
                this.rubroField = value;
                this.RaisePropertyChanged("Rubro");
            }
        }

        public string CodigoMedioPago
        {
            get
            {
                return this.codigoMedioPagoField;
            }
            set
            {
                this.codigoMedioPagoField = value;
                this.RaisePropertyChanged("CodigoMedioPago");
            }
        }

        public double Importe
        {
            get
            {
                return this.importeField;
            }
            set
            {
                this.importeField = value;
                this.RaisePropertyChanged("Importe");
            }
        }

        public string ValorVariable1_1
        {
            get
            {
                return this.valorVariable1_1Field;
            }
            set
            {
                this.valorVariable1_1Field = value;
                this.RaisePropertyChanged("ValorVariable1_1");
            }
        }

        public string ValorVariable2_1
        {
            get
            {
                return this.valorVariable2_1Field;
            }
            set
            {
                this.valorVariable2_1Field = value;
                this.RaisePropertyChanged("ValorVariable2_1");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP")]
    public class salidaResultado : object, System.ComponentModel.INotifyPropertyChanged
    {

        private int estadoField;

        private string mensajeField;

        private int identificadorField;

        private salidaResultadoR_wsDeclaVtas r_wsDeclaVtasField;

        public int estado
        {
            get
            {
                return this.estadoField;
            }
            set
            {
                this.estadoField = value;
                this.RaisePropertyChanged("estado");
            }
        }

        public string mensaje
        {
            get
            {
                return this.mensajeField;
            }
            set
            {
                this.mensajeField = value;
                this.RaisePropertyChanged("mensaje");
            }
        }

        public int identificador
        {
            get
            {
                return this.identificadorField;
            }
            set
            {
                this.identificadorField = value;
                this.RaisePropertyChanged("identificador");
            }
        }

        public salidaResultadoR_wsDeclaVtas R_wsDeclaVtas
        {
            get
            {
                return this.r_wsDeclaVtasField;
            }
            set
            {
                this.r_wsDeclaVtasField = value;
                this.RaisePropertyChanged("R_wsDeclaVtas");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP")]
    public class salidaResultadoR_wsDeclaVtas : object, System.ComponentModel.INotifyPropertyChanged
    {

        private salidaResultadoR_wsDeclaVtasR_General r_GeneralField;

        public salidaResultadoR_wsDeclaVtasR_General R_General
        {
            get
            {
                return this.r_GeneralField;
            }
            set
            {
                this.r_GeneralField = value;
                this.RaisePropertyChanged("R_General");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP")]
    public class salidaResultadoR_wsDeclaVtasR_General : object, System.ComponentModel.INotifyPropertyChanged
    {

        private salidaResultadoR_wsDeclaVtasR_GeneralR_Cab r_CabField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public salidaResultadoR_wsDeclaVtasR_GeneralR_Cab R_Cab
        {
            get
            {
                return this.r_CabField;
            }
            set
            {
                this.r_CabField = value;
                this.RaisePropertyChanged("R_Cab");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://nodum.com.uy/soap/schemas/forms/v1.3/wsDeclaVtas/RESP")]
    public class salidaResultadoR_wsDeclaVtasR_GeneralR_Cab : object, System.ComponentModel.INotifyPropertyChanged
    {

        private int r_IdentificadorSecuencialField;

        public int R_IdentificadorSecuencial
        {
            get
            {
                return this.r_IdentificadorSecuencialField;
            }
            set
            {
                this.r_IdentificadorSecuencialField = value;
                this.RaisePropertyChanged("R_IdentificadorSecuencial");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class wsDeclaVtasPortTypeClient : System.ServiceModel.ClientBase<wsDeclaVtasPortType>, wsDeclaVtasPortType
    {

        public wsDeclaVtasPortTypeClient()
        {
        }

        public wsDeclaVtasPortTypeClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public wsDeclaVtasPortTypeClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public wsDeclaVtasPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public wsDeclaVtasPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        procesarAltaResponse wsDeclaVtasPortType.procesarAlta(procesarAltaRequest request)
        {
            return base.Channel.procesarAlta(request);
        }

        public salidaResultado[] procesarAlta(entradaWsDeclaVtas[] procesarAlta1)
        {
            procesarAltaRequest inValue = new procesarAltaRequest();
            inValue.procesarAlta = procesarAlta1;
            procesarAltaResponse retVal = ((wsDeclaVtasPortType)(this)).procesarAlta(inValue);
            return retVal.procesarAltaReturn;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<procesarAltaResponse> wsDeclaVtasPortType.procesarAltaAsync(procesarAltaRequest request)
        {
            return base.Channel.procesarAltaAsync(request);
        }

        public System.Threading.Tasks.Task<procesarAltaResponse> procesarAltaAsync(entradaWsDeclaVtas[] procesarAlta)
        {
            procesarAltaRequest inValue = new procesarAltaRequest();
            inValue.procesarAlta = procesarAlta;
            return ((wsDeclaVtasPortType)(this)).procesarAltaAsync(inValue);
        }
    }
}
