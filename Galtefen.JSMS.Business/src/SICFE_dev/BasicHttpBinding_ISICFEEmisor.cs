namespace Galtefen.JSMS.Business.SICFE_dev {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="BasicHttpBinding_ISICFEEmisor", Namespace="http://tempuri.org/")]
    public class BasicHttpBinding_ISICFEEmisor : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback EnvioCFEOperationCompleted;
        
        private System.Threading.SendOrPostCallback EnvioCFEConReceptorOperationCompleted;
        
        private System.Threading.SendOrPostCallback ValidarEnvioCFEOperationCompleted;
        
        private System.Threading.SendOrPostCallback RechazarCFERecibidoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AceptarCFERecibidoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerPDFOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerPDFSinProcesarOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerXML_DGIOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerRecursosImpresionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReimprimirOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerCFEsRecibidosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActualizarReceptoresNoElectronicosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerReceptoresNoElectronicosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerCFEsRecibidosExtendidoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmarCFEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ReservarNroOperationCompleted;
        
        private System.Threading.SendOrPostCallback PingSICFEEmisorOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnularRangoOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnularNumeracionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerEstadoCFEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerCAEOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerTemplatesImpresionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConsolidarComprobantesOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerProveedoresElectronicosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerClientesElectronicosOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerVersionOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConfirmarCFERecibidoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DesconfirmarCFERecibidoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerInfoCertificadosOperationCompleted;
        
        private System.Threading.SendOrPostCallback EsEmisorReceptorElectronicoOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerDatosDeEmisorReceptorOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerCFEPorReferenciaOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerCFEPorIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ObtenerCierreDeCajaOperationCompleted;
        
        private System.Threading.SendOrPostCallback AgregarCAEOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public BasicHttpBinding_ISICFEEmisor() {
            this.Url = global::Galtefen.JSMS.Business.Properties.Settings.Default.Galtefen_JSMS_Business_SICFE_dev_ImpSICFEEmisor;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event EnvioCFECompletedEventHandler EnvioCFECompleted;
        
        public event EnvioCFEConReceptorCompletedEventHandler EnvioCFEConReceptorCompleted;
        
        public event ValidarEnvioCFECompletedEventHandler ValidarEnvioCFECompleted;
        
        public event RechazarCFERecibidoCompletedEventHandler RechazarCFERecibidoCompleted;
        
        public event AceptarCFERecibidoCompletedEventHandler AceptarCFERecibidoCompleted;
        
        public event ObtenerPDFCompletedEventHandler ObtenerPDFCompleted;
        
        public event ObtenerPDFSinProcesarCompletedEventHandler ObtenerPDFSinProcesarCompleted;
        
        public event ObtenerXML_DGICompletedEventHandler ObtenerXML_DGICompleted;
        
        public event ObtenerRecursosImpresionCompletedEventHandler ObtenerRecursosImpresionCompleted;
        
        public event ReimprimirCompletedEventHandler ReimprimirCompleted;
        
        public event ObtenerCFEsRecibidosCompletedEventHandler ObtenerCFEsRecibidosCompleted;
        
        public event ActualizarReceptoresNoElectronicosCompletedEventHandler ActualizarReceptoresNoElectronicosCompleted;
        
        public event ObtenerReceptoresNoElectronicosCompletedEventHandler ObtenerReceptoresNoElectronicosCompleted;
        
        public event ObtenerCFEsRecibidosExtendidoCompletedEventHandler ObtenerCFEsRecibidosExtendidoCompleted;
        
        public event ConfirmarCFECompletedEventHandler ConfirmarCFECompleted;
        
        public event ReservarNroCompletedEventHandler ReservarNroCompleted;
        
        public event PingSICFEEmisorCompletedEventHandler PingSICFEEmisorCompleted;
        
        public event AnularRangoCompletedEventHandler AnularRangoCompleted;
        
        public event AnularNumeracionCompletedEventHandler AnularNumeracionCompleted;
        
        public event ObtenerEstadoCFECompletedEventHandler ObtenerEstadoCFECompleted;
        
        public event ObtenerCAECompletedEventHandler ObtenerCAECompleted;
        
        public event ObtenerTemplatesImpresionCompletedEventHandler ObtenerTemplatesImpresionCompleted;
        
        public event ConsolidarComprobantesCompletedEventHandler ConsolidarComprobantesCompleted;
        
        public event ObtenerProveedoresElectronicosCompletedEventHandler ObtenerProveedoresElectronicosCompleted;
        
        public event ObtenerClientesElectronicosCompletedEventHandler ObtenerClientesElectronicosCompleted;
        
        public event ObtenerVersionCompletedEventHandler ObtenerVersionCompleted;
        
        public event ConfirmarCFERecibidoCompletedEventHandler ConfirmarCFERecibidoCompleted;
        
        public event DesconfirmarCFERecibidoCompletedEventHandler DesconfirmarCFERecibidoCompleted;
        
        public event ObtenerInfoCertificadosCompletedEventHandler ObtenerInfoCertificadosCompleted;
        
        public event EsEmisorReceptorElectronicoCompletedEventHandler EsEmisorReceptorElectronicoCompleted;
        
        public event ObtenerDatosDeEmisorReceptorCompletedEventHandler ObtenerDatosDeEmisorReceptorCompleted;
        
        public event ObtenerCFEPorReferenciaCompletedEventHandler ObtenerCFEPorReferenciaCompleted;
        
        public event ObtenerCFEPorIDCompletedEventHandler ObtenerCFEPorIDCompleted;
        
        public event ObtenerCierreDeCajaCompletedEventHandler ObtenerCierreDeCajaCompleted;
        
        public event AgregarCAECompletedEventHandler AgregarCAECompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/EnvioCFE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaEnvioCFE EnvioCFE([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cliente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cfexml, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string referenciaERP, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string referenciaERP2, bool devolverQR, [System.Xml.Serialization.XmlIgnoreAttribute()] bool devolverQRSpecified, int sizeQR, [System.Xml.Serialization.XmlIgnoreAttribute()] bool sizeQRSpecified, int imprime, [System.Xml.Serialization.XmlIgnoreAttribute()] bool imprimeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string recurso, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string template, bool devolverXML, [System.Xml.Serialization.XmlIgnoreAttribute()] bool devolverXMLSpecified, bool erpPideValidacion, [System.Xml.Serialization.XmlIgnoreAttribute()] bool erpPideValidacionSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string version) {
            object[] results = this.Invoke("EnvioCFE", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml,
                        referenciaERP,
                        referenciaERP2,
                        devolverQR,
                        devolverQRSpecified,
                        sizeQR,
                        sizeQRSpecified,
                        imprime,
                        imprimeSpecified,
                        recurso,
                        template,
                        devolverXML,
                        devolverXMLSpecified,
                        erpPideValidacion,
                        erpPideValidacionSpecified,
                        version});
            return ((SICFERespuestaEnvioCFE)(results[0]));
        }
        
        public void EnvioCFEAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, string referenciaERP, string referenciaERP2, bool devolverQR, bool devolverQRSpecified, int sizeQR, bool sizeQRSpecified, int imprime, bool imprimeSpecified, string recurso, string template, bool devolverXML, bool devolverXMLSpecified, bool erpPideValidacion, bool erpPideValidacionSpecified, string version) {
            this.EnvioCFEAsync(nomusuario, clave, tenant, cliente, cfexml, referenciaERP, referenciaERP2, devolverQR, devolverQRSpecified, sizeQR, sizeQRSpecified, imprime, imprimeSpecified, recurso, template, devolverXML, devolverXMLSpecified, erpPideValidacion, erpPideValidacionSpecified, version, null);
        }
        
        public void EnvioCFEAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, string referenciaERP, string referenciaERP2, bool devolverQR, bool devolverQRSpecified, int sizeQR, bool sizeQRSpecified, int imprime, bool imprimeSpecified, string recurso, string template, bool devolverXML, bool devolverXMLSpecified, bool erpPideValidacion, bool erpPideValidacionSpecified, string version, object userState) {
            if ((this.EnvioCFEOperationCompleted == null)) {
                this.EnvioCFEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnvioCFEOperationCompleted);
            }
            this.InvokeAsync("EnvioCFE", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml,
                        referenciaERP,
                        referenciaERP2,
                        devolverQR,
                        devolverQRSpecified,
                        sizeQR,
                        sizeQRSpecified,
                        imprime,
                        imprimeSpecified,
                        recurso,
                        template,
                        devolverXML,
                        devolverXMLSpecified,
                        erpPideValidacion,
                        erpPideValidacionSpecified,
                        version}, this.EnvioCFEOperationCompleted, userState);
        }
        
        private void OnEnvioCFEOperationCompleted(object arg) {
            if ((this.EnvioCFECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnvioCFECompleted(this, new EnvioCFECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/EnvioCFEConReceptor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaEnvioCFE EnvioCFEConReceptor([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cliente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cfexml, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string referenciaERP, bool devolverQR, [System.Xml.Serialization.XmlIgnoreAttribute()] bool devolverQRSpecified, int sizeQR, [System.Xml.Serialization.XmlIgnoreAttribute()] bool sizeQRSpecified, int imprime, [System.Xml.Serialization.XmlIgnoreAttribute()] bool imprimeSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string impresora, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string template, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string versionXSD, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string correo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> fechaEnvioCorreo, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool fechaEnvioCorreoSpecified) {
            object[] results = this.Invoke("EnvioCFEConReceptor", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml,
                        referenciaERP,
                        devolverQR,
                        devolverQRSpecified,
                        sizeQR,
                        sizeQRSpecified,
                        imprime,
                        imprimeSpecified,
                        impresora,
                        template,
                        versionXSD,
                        correo,
                        fechaEnvioCorreo,
                        fechaEnvioCorreoSpecified});
            return ((SICFERespuestaEnvioCFE)(results[0]));
        }
        
        public void EnvioCFEConReceptorAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, string referenciaERP, bool devolverQR, bool devolverQRSpecified, int sizeQR, bool sizeQRSpecified, int imprime, bool imprimeSpecified, string impresora, string template, string versionXSD, string correo, System.Nullable<System.DateTime> fechaEnvioCorreo, bool fechaEnvioCorreoSpecified) {
            this.EnvioCFEConReceptorAsync(nomusuario, clave, tenant, cliente, cfexml, referenciaERP, devolverQR, devolverQRSpecified, sizeQR, sizeQRSpecified, imprime, imprimeSpecified, impresora, template, versionXSD, correo, fechaEnvioCorreo, fechaEnvioCorreoSpecified, null);
        }
        
        public void EnvioCFEConReceptorAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, string referenciaERP, bool devolverQR, bool devolverQRSpecified, int sizeQR, bool sizeQRSpecified, int imprime, bool imprimeSpecified, string impresora, string template, string versionXSD, string correo, System.Nullable<System.DateTime> fechaEnvioCorreo, bool fechaEnvioCorreoSpecified, object userState) {
            if ((this.EnvioCFEConReceptorOperationCompleted == null)) {
                this.EnvioCFEConReceptorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEnvioCFEConReceptorOperationCompleted);
            }
            this.InvokeAsync("EnvioCFEConReceptor", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml,
                        referenciaERP,
                        devolverQR,
                        devolverQRSpecified,
                        sizeQR,
                        sizeQRSpecified,
                        imprime,
                        imprimeSpecified,
                        impresora,
                        template,
                        versionXSD,
                        correo,
                        fechaEnvioCorreo,
                        fechaEnvioCorreoSpecified}, this.EnvioCFEConReceptorOperationCompleted, userState);
        }
        
        private void OnEnvioCFEConReceptorOperationCompleted(object arg) {
            if ((this.EnvioCFEConReceptorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EnvioCFEConReceptorCompleted(this, new EnvioCFEConReceptorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ValidarEnvioCFE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaEnvioCFE ValidarEnvioCFE([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cliente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cfexml, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string version) {
            object[] results = this.Invoke("ValidarEnvioCFE", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml,
                        version});
            return ((SICFERespuestaEnvioCFE)(results[0]));
        }
        
        public void ValidarEnvioCFEAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, string version) {
            this.ValidarEnvioCFEAsync(nomusuario, clave, tenant, cliente, cfexml, version, null);
        }
        
        public void ValidarEnvioCFEAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, string version, object userState) {
            if ((this.ValidarEnvioCFEOperationCompleted == null)) {
                this.ValidarEnvioCFEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnValidarEnvioCFEOperationCompleted);
            }
            this.InvokeAsync("ValidarEnvioCFE", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml,
                        version}, this.ValidarEnvioCFEOperationCompleted, userState);
        }
        
        private void OnValidarEnvioCFEOperationCompleted(object arg) {
            if ((this.ValidarEnvioCFECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ValidarEnvioCFECompleted(this, new ValidarEnvioCFECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/RechazarCFERecibido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuesta RechazarCFERecibido([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, long p_rucEmisor, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_rucEmisorSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] IdCFE p_idCFE, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.datacontract.org/2004/07/SICFEContract")] RechazoAcuseRecibo[] p_motivosRechazo) {
            object[] results = this.Invoke("RechazarCFERecibido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        p_rucEmisor,
                        p_rucEmisorSpecified,
                        p_idCFE,
                        p_motivosRechazo});
            return ((SICFERespuesta)(results[0]));
        }
        
        public void RechazarCFERecibidoAsync(string nomusuario, string clave, string param_tenant, long p_rucEmisor, bool p_rucEmisorSpecified, IdCFE p_idCFE, RechazoAcuseRecibo[] p_motivosRechazo) {
            this.RechazarCFERecibidoAsync(nomusuario, clave, param_tenant, p_rucEmisor, p_rucEmisorSpecified, p_idCFE, p_motivosRechazo, null);
        }
        
        public void RechazarCFERecibidoAsync(string nomusuario, string clave, string param_tenant, long p_rucEmisor, bool p_rucEmisorSpecified, IdCFE p_idCFE, RechazoAcuseRecibo[] p_motivosRechazo, object userState) {
            if ((this.RechazarCFERecibidoOperationCompleted == null)) {
                this.RechazarCFERecibidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRechazarCFERecibidoOperationCompleted);
            }
            this.InvokeAsync("RechazarCFERecibido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        p_rucEmisor,
                        p_rucEmisorSpecified,
                        p_idCFE,
                        p_motivosRechazo}, this.RechazarCFERecibidoOperationCompleted, userState);
        }
        
        private void OnRechazarCFERecibidoOperationCompleted(object arg) {
            if ((this.RechazarCFERecibidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RechazarCFERecibidoCompleted(this, new RechazarCFERecibidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/AceptarCFERecibido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuesta AceptarCFERecibido([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, long p_rucEmisor, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_rucEmisorSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] IdCFE p_idCFE) {
            object[] results = this.Invoke("AceptarCFERecibido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        p_rucEmisor,
                        p_rucEmisorSpecified,
                        p_idCFE});
            return ((SICFERespuesta)(results[0]));
        }
        
        public void AceptarCFERecibidoAsync(string nomusuario, string clave, string param_tenant, long p_rucEmisor, bool p_rucEmisorSpecified, IdCFE p_idCFE) {
            this.AceptarCFERecibidoAsync(nomusuario, clave, param_tenant, p_rucEmisor, p_rucEmisorSpecified, p_idCFE, null);
        }
        
        public void AceptarCFERecibidoAsync(string nomusuario, string clave, string param_tenant, long p_rucEmisor, bool p_rucEmisorSpecified, IdCFE p_idCFE, object userState) {
            if ((this.AceptarCFERecibidoOperationCompleted == null)) {
                this.AceptarCFERecibidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAceptarCFERecibidoOperationCompleted);
            }
            this.InvokeAsync("AceptarCFERecibido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        p_rucEmisor,
                        p_rucEmisorSpecified,
                        p_idCFE}, this.AceptarCFERecibidoOperationCompleted, userState);
        }
        
        private void OnAceptarCFERecibidoOperationCompleted(object arg) {
            if ((this.AceptarCFERecibidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AceptarCFERecibidoCompleted(this, new AceptarCFERecibidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerPDF", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaBuffer ObtenerPDF([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] IdCFE p_idCFE, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string p_tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string template) {
            object[] results = this.Invoke("ObtenerPDF", new object[] {
                        nomusuario,
                        clave,
                        p_idCFE,
                        p_tenant,
                        template});
            return ((SICFERespuestaBuffer)(results[0]));
        }
        
        public void ObtenerPDFAsync(string nomusuario, string clave, IdCFE p_idCFE, string p_tenant, string template) {
            this.ObtenerPDFAsync(nomusuario, clave, p_idCFE, p_tenant, template, null);
        }
        
        public void ObtenerPDFAsync(string nomusuario, string clave, IdCFE p_idCFE, string p_tenant, string template, object userState) {
            if ((this.ObtenerPDFOperationCompleted == null)) {
                this.ObtenerPDFOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerPDFOperationCompleted);
            }
            this.InvokeAsync("ObtenerPDF", new object[] {
                        nomusuario,
                        clave,
                        p_idCFE,
                        p_tenant,
                        template}, this.ObtenerPDFOperationCompleted, userState);
        }
        
        private void OnObtenerPDFOperationCompleted(object arg) {
            if ((this.ObtenerPDFCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerPDFCompleted(this, new ObtenerPDFCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerPDFSinProcesar", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaBuffer ObtenerPDFSinProcesar([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string xml, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string p_tenant, int tipoCFE, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tipoCFESpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string template) {
            object[] results = this.Invoke("ObtenerPDFSinProcesar", new object[] {
                        nomusuario,
                        clave,
                        xml,
                        p_tenant,
                        tipoCFE,
                        tipoCFESpecified,
                        template});
            return ((SICFERespuestaBuffer)(results[0]));
        }
        
        public void ObtenerPDFSinProcesarAsync(string nomusuario, string clave, string xml, string p_tenant, int tipoCFE, bool tipoCFESpecified, string template) {
            this.ObtenerPDFSinProcesarAsync(nomusuario, clave, xml, p_tenant, tipoCFE, tipoCFESpecified, template, null);
        }
        
        public void ObtenerPDFSinProcesarAsync(string nomusuario, string clave, string xml, string p_tenant, int tipoCFE, bool tipoCFESpecified, string template, object userState) {
            if ((this.ObtenerPDFSinProcesarOperationCompleted == null)) {
                this.ObtenerPDFSinProcesarOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerPDFSinProcesarOperationCompleted);
            }
            this.InvokeAsync("ObtenerPDFSinProcesar", new object[] {
                        nomusuario,
                        clave,
                        xml,
                        p_tenant,
                        tipoCFE,
                        tipoCFESpecified,
                        template}, this.ObtenerPDFSinProcesarOperationCompleted, userState);
        }
        
        private void OnObtenerPDFSinProcesarOperationCompleted(object arg) {
            if ((this.ObtenerPDFSinProcesarCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerPDFSinProcesarCompleted(this, new ObtenerPDFSinProcesarCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerXML_DGI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaObtenerXML ObtenerXML_DGI([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] IdCFE p_idCFE, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string p_tenant) {
            object[] results = this.Invoke("ObtenerXML_DGI", new object[] {
                        nomusuario,
                        clave,
                        p_idCFE,
                        p_tenant});
            return ((SICFERespuestaObtenerXML)(results[0]));
        }
        
        public void ObtenerXML_DGIAsync(string nomusuario, string clave, IdCFE p_idCFE, string p_tenant) {
            this.ObtenerXML_DGIAsync(nomusuario, clave, p_idCFE, p_tenant, null);
        }
        
        public void ObtenerXML_DGIAsync(string nomusuario, string clave, IdCFE p_idCFE, string p_tenant, object userState) {
            if ((this.ObtenerXML_DGIOperationCompleted == null)) {
                this.ObtenerXML_DGIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerXML_DGIOperationCompleted);
            }
            this.InvokeAsync("ObtenerXML_DGI", new object[] {
                        nomusuario,
                        clave,
                        p_idCFE,
                        p_tenant}, this.ObtenerXML_DGIOperationCompleted, userState);
        }
        
        private void OnObtenerXML_DGIOperationCompleted(object arg) {
            if ((this.ObtenerXML_DGICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerXML_DGICompleted(this, new ObtenerXML_DGICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerRecursosImpresion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RespuestaObtenerRecursosImpresion ObtenerRecursosImpresion([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant) {
            object[] results = this.Invoke("ObtenerRecursosImpresion", new object[] {
                        nomusuario,
                        clave,
                        tenant});
            return ((RespuestaObtenerRecursosImpresion)(results[0]));
        }
        
        public void ObtenerRecursosImpresionAsync(string nomusuario, string clave, string tenant) {
            this.ObtenerRecursosImpresionAsync(nomusuario, clave, tenant, null);
        }
        
        public void ObtenerRecursosImpresionAsync(string nomusuario, string clave, string tenant, object userState) {
            if ((this.ObtenerRecursosImpresionOperationCompleted == null)) {
                this.ObtenerRecursosImpresionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerRecursosImpresionOperationCompleted);
            }
            this.InvokeAsync("ObtenerRecursosImpresion", new object[] {
                        nomusuario,
                        clave,
                        tenant}, this.ObtenerRecursosImpresionOperationCompleted, userState);
        }
        
        private void OnObtenerRecursosImpresionOperationCompleted(object arg) {
            if ((this.ObtenerRecursosImpresionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerRecursosImpresionCompleted(this, new ObtenerRecursosImpresionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/Reimprimir", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaReimpresion Reimprimir([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] IdCFE p_ID, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string impresora, int nroImpresiones, [System.Xml.Serialization.XmlIgnoreAttribute()] bool nroImpresionesSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string template) {
            object[] results = this.Invoke("Reimprimir", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        p_ID,
                        impresora,
                        nroImpresiones,
                        nroImpresionesSpecified,
                        template});
            return ((SICFERespuestaReimpresion)(results[0]));
        }
        
        public void ReimprimirAsync(string nomusuario, string clave, string param_tenant, IdCFE p_ID, string impresora, int nroImpresiones, bool nroImpresionesSpecified, string template) {
            this.ReimprimirAsync(nomusuario, clave, param_tenant, p_ID, impresora, nroImpresiones, nroImpresionesSpecified, template, null);
        }
        
        public void ReimprimirAsync(string nomusuario, string clave, string param_tenant, IdCFE p_ID, string impresora, int nroImpresiones, bool nroImpresionesSpecified, string template, object userState) {
            if ((this.ReimprimirOperationCompleted == null)) {
                this.ReimprimirOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReimprimirOperationCompleted);
            }
            this.InvokeAsync("Reimprimir", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        p_ID,
                        impresora,
                        nroImpresiones,
                        nroImpresionesSpecified,
                        template}, this.ReimprimirOperationCompleted, userState);
        }
        
        private void OnReimprimirOperationCompleted(object arg) {
            if ((this.ReimprimirCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReimprimirCompleted(this, new ReimprimirCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerCFEsRecibidos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RespuestaObtenerCFEsRecibidos ObtenerCFEsRecibidos([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fecha_desde, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fecha_hasta, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string estado, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string rucEmisor) {
            object[] results = this.Invoke("ObtenerCFEsRecibidos", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        fecha_desde,
                        fecha_hasta,
                        estado,
                        rucEmisor});
            return ((RespuestaObtenerCFEsRecibidos)(results[0]));
        }
        
        public void ObtenerCFEsRecibidosAsync(string nomusuario, string clave, string param_tenant, string fecha_desde, string fecha_hasta, string estado, string rucEmisor) {
            this.ObtenerCFEsRecibidosAsync(nomusuario, clave, param_tenant, fecha_desde, fecha_hasta, estado, rucEmisor, null);
        }
        
        public void ObtenerCFEsRecibidosAsync(string nomusuario, string clave, string param_tenant, string fecha_desde, string fecha_hasta, string estado, string rucEmisor, object userState) {
            if ((this.ObtenerCFEsRecibidosOperationCompleted == null)) {
                this.ObtenerCFEsRecibidosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerCFEsRecibidosOperationCompleted);
            }
            this.InvokeAsync("ObtenerCFEsRecibidos", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        fecha_desde,
                        fecha_hasta,
                        estado,
                        rucEmisor}, this.ObtenerCFEsRecibidosOperationCompleted, userState);
        }
        
        private void OnObtenerCFEsRecibidosOperationCompleted(object arg) {
            if ((this.ObtenerCFEsRecibidosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerCFEsRecibidosCompleted(this, new ObtenerCFEsRecibidosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ActualizarReceptoresNoElectronicos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuesta ActualizarReceptoresNoElectronicos([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string p_nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string p_pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string p_tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] DataReceptorNoElectronico p_datoReceptor) {
            object[] results = this.Invoke("ActualizarReceptoresNoElectronicos", new object[] {
                        p_nomusuario,
                        p_pass,
                        p_tenant,
                        p_datoReceptor});
            return ((SICFERespuesta)(results[0]));
        }
        
        public void ActualizarReceptoresNoElectronicosAsync(string p_nomusuario, string p_pass, string p_tenant, DataReceptorNoElectronico p_datoReceptor) {
            this.ActualizarReceptoresNoElectronicosAsync(p_nomusuario, p_pass, p_tenant, p_datoReceptor, null);
        }
        
        public void ActualizarReceptoresNoElectronicosAsync(string p_nomusuario, string p_pass, string p_tenant, DataReceptorNoElectronico p_datoReceptor, object userState) {
            if ((this.ActualizarReceptoresNoElectronicosOperationCompleted == null)) {
                this.ActualizarReceptoresNoElectronicosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActualizarReceptoresNoElectronicosOperationCompleted);
            }
            this.InvokeAsync("ActualizarReceptoresNoElectronicos", new object[] {
                        p_nomusuario,
                        p_pass,
                        p_tenant,
                        p_datoReceptor}, this.ActualizarReceptoresNoElectronicosOperationCompleted, userState);
        }
        
        private void OnActualizarReceptoresNoElectronicosOperationCompleted(object arg) {
            if ((this.ActualizarReceptoresNoElectronicosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActualizarReceptoresNoElectronicosCompleted(this, new ActualizarReceptoresNoElectronicosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerReceptoresNoElectronicos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RespuestaObtenerReceptoresNoElectronicos ObtenerReceptoresNoElectronicos([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string numerodoc, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tipodoc) {
            object[] results = this.Invoke("ObtenerReceptoresNoElectronicos", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        numerodoc,
                        tipodoc});
            return ((RespuestaObtenerReceptoresNoElectronicos)(results[0]));
        }
        
        public void ObtenerReceptoresNoElectronicosAsync(string nomusuario, string clave, string tenant, string numerodoc, string tipodoc) {
            this.ObtenerReceptoresNoElectronicosAsync(nomusuario, clave, tenant, numerodoc, tipodoc, null);
        }
        
        public void ObtenerReceptoresNoElectronicosAsync(string nomusuario, string clave, string tenant, string numerodoc, string tipodoc, object userState) {
            if ((this.ObtenerReceptoresNoElectronicosOperationCompleted == null)) {
                this.ObtenerReceptoresNoElectronicosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerReceptoresNoElectronicosOperationCompleted);
            }
            this.InvokeAsync("ObtenerReceptoresNoElectronicos", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        numerodoc,
                        tipodoc}, this.ObtenerReceptoresNoElectronicosOperationCompleted, userState);
        }
        
        private void OnObtenerReceptoresNoElectronicosOperationCompleted(object arg) {
            if ((this.ObtenerReceptoresNoElectronicosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerReceptoresNoElectronicosCompleted(this, new ObtenerReceptoresNoElectronicosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerCFEsRecibidosExtendido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RespuestaObtenerCFEsRecibidosExtendido ObtenerCFEsRecibidosExtendido([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fecha_desde, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string fecha_hasta, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string estado, bool devolverXML, [System.Xml.Serialization.XmlIgnoreAttribute()] bool devolverXMLSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string rucEmisor) {
            object[] results = this.Invoke("ObtenerCFEsRecibidosExtendido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        fecha_desde,
                        fecha_hasta,
                        estado,
                        devolverXML,
                        devolverXMLSpecified,
                        rucEmisor});
            return ((RespuestaObtenerCFEsRecibidosExtendido)(results[0]));
        }
        
        public void ObtenerCFEsRecibidosExtendidoAsync(string nomusuario, string clave, string param_tenant, string fecha_desde, string fecha_hasta, string estado, bool devolverXML, bool devolverXMLSpecified, string rucEmisor) {
            this.ObtenerCFEsRecibidosExtendidoAsync(nomusuario, clave, param_tenant, fecha_desde, fecha_hasta, estado, devolverXML, devolverXMLSpecified, rucEmisor, null);
        }
        
        public void ObtenerCFEsRecibidosExtendidoAsync(string nomusuario, string clave, string param_tenant, string fecha_desde, string fecha_hasta, string estado, bool devolverXML, bool devolverXMLSpecified, string rucEmisor, object userState) {
            if ((this.ObtenerCFEsRecibidosExtendidoOperationCompleted == null)) {
                this.ObtenerCFEsRecibidosExtendidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerCFEsRecibidosExtendidoOperationCompleted);
            }
            this.InvokeAsync("ObtenerCFEsRecibidosExtendido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        fecha_desde,
                        fecha_hasta,
                        estado,
                        devolverXML,
                        devolverXMLSpecified,
                        rucEmisor}, this.ObtenerCFEsRecibidosExtendidoOperationCompleted, userState);
        }
        
        private void OnObtenerCFEsRecibidosExtendidoOperationCompleted(object arg) {
            if ((this.ObtenerCFEsRecibidosExtendidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerCFEsRecibidosExtendidoCompleted(this, new ObtenerCFEsRecibidosExtendidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ConfirmarCFE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaEnvioCFE ConfirmarCFE([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cliente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cfexml, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string referenciaERP, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string referenciaERP2, bool erpPideValidacion, [System.Xml.Serialization.XmlIgnoreAttribute()] bool erpPideValidacionSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string version) {
            object[] results = this.Invoke("ConfirmarCFE", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml,
                        referenciaERP,
                        referenciaERP2,
                        erpPideValidacion,
                        erpPideValidacionSpecified,
                        version});
            return ((SICFERespuestaEnvioCFE)(results[0]));
        }
        
        public void ConfirmarCFEAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, string referenciaERP, string referenciaERP2, bool erpPideValidacion, bool erpPideValidacionSpecified, string version) {
            this.ConfirmarCFEAsync(nomusuario, clave, tenant, cliente, cfexml, referenciaERP, referenciaERP2, erpPideValidacion, erpPideValidacionSpecified, version, null);
        }
        
        public void ConfirmarCFEAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, string referenciaERP, string referenciaERP2, bool erpPideValidacion, bool erpPideValidacionSpecified, string version, object userState) {
            if ((this.ConfirmarCFEOperationCompleted == null)) {
                this.ConfirmarCFEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmarCFEOperationCompleted);
            }
            this.InvokeAsync("ConfirmarCFE", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml,
                        referenciaERP,
                        referenciaERP2,
                        erpPideValidacion,
                        erpPideValidacionSpecified,
                        version}, this.ConfirmarCFEOperationCompleted, userState);
        }
        
        private void OnConfirmarCFEOperationCompleted(object arg) {
            if ((this.ConfirmarCFECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmarCFECompleted(this, new ConfirmarCFECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ReservarNro", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ReservarNro ReservarNro([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cliente, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string cfexml) {
            object[] results = this.Invoke("ReservarNro", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml});
            return ((ReservarNro)(results[0]));
        }
        
        public void ReservarNroAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml) {
            this.ReservarNroAsync(nomusuario, clave, tenant, cliente, cfexml, null);
        }
        
        public void ReservarNroAsync(string nomusuario, string clave, string tenant, string cliente, string cfexml, object userState) {
            if ((this.ReservarNroOperationCompleted == null)) {
                this.ReservarNroOperationCompleted = new System.Threading.SendOrPostCallback(this.OnReservarNroOperationCompleted);
            }
            this.InvokeAsync("ReservarNro", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        cliente,
                        cfexml}, this.ReservarNroOperationCompleted, userState);
        }
        
        private void OnReservarNroOperationCompleted(object arg) {
            if ((this.ReservarNroCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ReservarNroCompleted(this, new ReservarNroCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/PingSICFEEmisor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaPing PingSICFEEmisor([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant) {
            object[] results = this.Invoke("PingSICFEEmisor", new object[] {
                        nomusuario,
                        clave,
                        tenant});
            return ((SICFERespuestaPing)(results[0]));
        }
        
        public void PingSICFEEmisorAsync(string nomusuario, string clave, string tenant) {
            this.PingSICFEEmisorAsync(nomusuario, clave, tenant, null);
        }
        
        public void PingSICFEEmisorAsync(string nomusuario, string clave, string tenant, object userState) {
            if ((this.PingSICFEEmisorOperationCompleted == null)) {
                this.PingSICFEEmisorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPingSICFEEmisorOperationCompleted);
            }
            this.InvokeAsync("PingSICFEEmisor", new object[] {
                        nomusuario,
                        clave,
                        tenant}, this.PingSICFEEmisorOperationCompleted, userState);
        }
        
        private void OnPingSICFEEmisorOperationCompleted(object arg) {
            if ((this.PingSICFEEmisorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PingSICFEEmisorCompleted(this, new PingSICFEEmisorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/AnularRango", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuesta AnularRango([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, int p_tipo, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_tipoSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string p_serie, int p_desde, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_desdeSpecified, int p_hasta, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_hastaSpecified, int p_sucursal, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_sucursalSpecified) {
            object[] results = this.Invoke("AnularRango", new object[] {
                        nomusuario,
                        pass,
                        param_tenant,
                        p_tipo,
                        p_tipoSpecified,
                        p_serie,
                        p_desde,
                        p_desdeSpecified,
                        p_hasta,
                        p_hastaSpecified,
                        p_sucursal,
                        p_sucursalSpecified});
            return ((SICFERespuesta)(results[0]));
        }
        
        public void AnularRangoAsync(string nomusuario, string pass, string param_tenant, int p_tipo, bool p_tipoSpecified, string p_serie, int p_desde, bool p_desdeSpecified, int p_hasta, bool p_hastaSpecified, int p_sucursal, bool p_sucursalSpecified) {
            this.AnularRangoAsync(nomusuario, pass, param_tenant, p_tipo, p_tipoSpecified, p_serie, p_desde, p_desdeSpecified, p_hasta, p_hastaSpecified, p_sucursal, p_sucursalSpecified, null);
        }
        
        public void AnularRangoAsync(string nomusuario, string pass, string param_tenant, int p_tipo, bool p_tipoSpecified, string p_serie, int p_desde, bool p_desdeSpecified, int p_hasta, bool p_hastaSpecified, int p_sucursal, bool p_sucursalSpecified, object userState) {
            if ((this.AnularRangoOperationCompleted == null)) {
                this.AnularRangoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnularRangoOperationCompleted);
            }
            this.InvokeAsync("AnularRango", new object[] {
                        nomusuario,
                        pass,
                        param_tenant,
                        p_tipo,
                        p_tipoSpecified,
                        p_serie,
                        p_desde,
                        p_desdeSpecified,
                        p_hasta,
                        p_hastaSpecified,
                        p_sucursal,
                        p_sucursalSpecified}, this.AnularRangoOperationCompleted, userState);
        }
        
        private void OnAnularRangoOperationCompleted(object arg) {
            if ((this.AnularRangoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnularRangoCompleted(this, new AnularRangoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/AnularNumeracion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuesta AnularNumeracion([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, int p_tipo, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_tipoSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string p_serie, int p_desde, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_desdeSpecified, int p_hasta, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_hastaSpecified, int p_sucursal, [System.Xml.Serialization.XmlIgnoreAttribute()] bool p_sucursalSpecified, bool es_pre_numerado, [System.Xml.Serialization.XmlIgnoreAttribute()] bool es_pre_numeradoSpecified) {
            object[] results = this.Invoke("AnularNumeracion", new object[] {
                        nomusuario,
                        pass,
                        param_tenant,
                        p_tipo,
                        p_tipoSpecified,
                        p_serie,
                        p_desde,
                        p_desdeSpecified,
                        p_hasta,
                        p_hastaSpecified,
                        p_sucursal,
                        p_sucursalSpecified,
                        es_pre_numerado,
                        es_pre_numeradoSpecified});
            return ((SICFERespuesta)(results[0]));
        }
        
        public void AnularNumeracionAsync(string nomusuario, string pass, string param_tenant, int p_tipo, bool p_tipoSpecified, string p_serie, int p_desde, bool p_desdeSpecified, int p_hasta, bool p_hastaSpecified, int p_sucursal, bool p_sucursalSpecified, bool es_pre_numerado, bool es_pre_numeradoSpecified) {
            this.AnularNumeracionAsync(nomusuario, pass, param_tenant, p_tipo, p_tipoSpecified, p_serie, p_desde, p_desdeSpecified, p_hasta, p_hastaSpecified, p_sucursal, p_sucursalSpecified, es_pre_numerado, es_pre_numeradoSpecified, null);
        }
        
        public void AnularNumeracionAsync(string nomusuario, string pass, string param_tenant, int p_tipo, bool p_tipoSpecified, string p_serie, int p_desde, bool p_desdeSpecified, int p_hasta, bool p_hastaSpecified, int p_sucursal, bool p_sucursalSpecified, bool es_pre_numerado, bool es_pre_numeradoSpecified, object userState) {
            if ((this.AnularNumeracionOperationCompleted == null)) {
                this.AnularNumeracionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnularNumeracionOperationCompleted);
            }
            this.InvokeAsync("AnularNumeracion", new object[] {
                        nomusuario,
                        pass,
                        param_tenant,
                        p_tipo,
                        p_tipoSpecified,
                        p_serie,
                        p_desde,
                        p_desdeSpecified,
                        p_hasta,
                        p_hastaSpecified,
                        p_sucursal,
                        p_sucursalSpecified,
                        es_pre_numerado,
                        es_pre_numeradoSpecified}, this.AnularNumeracionOperationCompleted, userState);
        }
        
        private void OnAnularNumeracionOperationCompleted(object arg) {
            if ((this.AnularNumeracionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnularNumeracionCompleted(this, new AnularNumeracionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerEstadoCFE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaEstadoCFE ObtenerEstadoCFE([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pUsuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pClave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pTenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] IdCFE pIDCFE) {
            object[] results = this.Invoke("ObtenerEstadoCFE", new object[] {
                        pUsuario,
                        pClave,
                        pTenant,
                        pIDCFE});
            return ((SICFERespuestaEstadoCFE)(results[0]));
        }
        
        public void ObtenerEstadoCFEAsync(string pUsuario, string pClave, string pTenant, IdCFE pIDCFE) {
            this.ObtenerEstadoCFEAsync(pUsuario, pClave, pTenant, pIDCFE, null);
        }
        
        public void ObtenerEstadoCFEAsync(string pUsuario, string pClave, string pTenant, IdCFE pIDCFE, object userState) {
            if ((this.ObtenerEstadoCFEOperationCompleted == null)) {
                this.ObtenerEstadoCFEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerEstadoCFEOperationCompleted);
            }
            this.InvokeAsync("ObtenerEstadoCFE", new object[] {
                        pUsuario,
                        pClave,
                        pTenant,
                        pIDCFE}, this.ObtenerEstadoCFEOperationCompleted, userState);
        }
        
        private void OnObtenerEstadoCFEOperationCompleted(object arg) {
            if ((this.ObtenerEstadoCFECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerEstadoCFECompleted(this, new ObtenerEstadoCFECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerCAE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public RespuestaObtenerCAE ObtenerCAE([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant) {
            object[] results = this.Invoke("ObtenerCAE", new object[] {
                        nomusuario,
                        pass,
                        param_tenant});
            return ((RespuestaObtenerCAE)(results[0]));
        }
        
        public void ObtenerCAEAsync(string nomusuario, string pass, string param_tenant) {
            this.ObtenerCAEAsync(nomusuario, pass, param_tenant, null);
        }
        
        public void ObtenerCAEAsync(string nomusuario, string pass, string param_tenant, object userState) {
            if ((this.ObtenerCAEOperationCompleted == null)) {
                this.ObtenerCAEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerCAEOperationCompleted);
            }
            this.InvokeAsync("ObtenerCAE", new object[] {
                        nomusuario,
                        pass,
                        param_tenant}, this.ObtenerCAEOperationCompleted, userState);
        }
        
        private void OnObtenerCAEOperationCompleted(object arg) {
            if ((this.ObtenerCAECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerCAECompleted(this, new ObtenerCAECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerTemplatesImpresion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public ObtenerTemplateImpresionRespuesta ObtenerTemplatesImpresion([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant) {
            object[] results = this.Invoke("ObtenerTemplatesImpresion", new object[] {
                        nomusuario,
                        pass,
                        param_tenant});
            return ((ObtenerTemplateImpresionRespuesta)(results[0]));
        }
        
        public void ObtenerTemplatesImpresionAsync(string nomusuario, string pass, string param_tenant) {
            this.ObtenerTemplatesImpresionAsync(nomusuario, pass, param_tenant, null);
        }
        
        public void ObtenerTemplatesImpresionAsync(string nomusuario, string pass, string param_tenant, object userState) {
            if ((this.ObtenerTemplatesImpresionOperationCompleted == null)) {
                this.ObtenerTemplatesImpresionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerTemplatesImpresionOperationCompleted);
            }
            this.InvokeAsync("ObtenerTemplatesImpresion", new object[] {
                        nomusuario,
                        pass,
                        param_tenant}, this.ObtenerTemplatesImpresionOperationCompleted, userState);
        }
        
        private void OnObtenerTemplatesImpresionOperationCompleted(object arg) {
            if ((this.ObtenerTemplatesImpresionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerTemplatesImpresionCompleted(this, new ObtenerTemplatesImpresionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ConsolidarComprobantes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SicfeRespuestaConsolidar ConsolidarComprobantes([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, System.DateTime fechaInicio, [System.Xml.Serialization.XmlIgnoreAttribute()] bool fechaInicioSpecified, System.DateTime fechaFin, [System.Xml.Serialization.XmlIgnoreAttribute()] bool fechaFinSpecified) {
            object[] results = this.Invoke("ConsolidarComprobantes", new object[] {
                        nomusuario,
                        pass,
                        tenant,
                        fechaInicio,
                        fechaInicioSpecified,
                        fechaFin,
                        fechaFinSpecified});
            return ((SicfeRespuestaConsolidar)(results[0]));
        }
        
        public void ConsolidarComprobantesAsync(string nomusuario, string pass, string tenant, System.DateTime fechaInicio, bool fechaInicioSpecified, System.DateTime fechaFin, bool fechaFinSpecified) {
            this.ConsolidarComprobantesAsync(nomusuario, pass, tenant, fechaInicio, fechaInicioSpecified, fechaFin, fechaFinSpecified, null);
        }
        
        public void ConsolidarComprobantesAsync(string nomusuario, string pass, string tenant, System.DateTime fechaInicio, bool fechaInicioSpecified, System.DateTime fechaFin, bool fechaFinSpecified, object userState) {
            if ((this.ConsolidarComprobantesOperationCompleted == null)) {
                this.ConsolidarComprobantesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsolidarComprobantesOperationCompleted);
            }
            this.InvokeAsync("ConsolidarComprobantes", new object[] {
                        nomusuario,
                        pass,
                        tenant,
                        fechaInicio,
                        fechaInicioSpecified,
                        fechaFin,
                        fechaFinSpecified}, this.ConsolidarComprobantesOperationCompleted, userState);
        }
        
        private void OnConsolidarComprobantesOperationCompleted(object arg) {
            if ((this.ConsolidarComprobantesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsolidarComprobantesCompleted(this, new ConsolidarComprobantesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerProveedoresElectronicos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaObtenerProveedoresElectronicos ObtenerProveedoresElectronicos([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant) {
            object[] results = this.Invoke("ObtenerProveedoresElectronicos", new object[] {
                        nomusuario,
                        pass,
                        tenant});
            return ((SICFERespuestaObtenerProveedoresElectronicos)(results[0]));
        }
        
        public void ObtenerProveedoresElectronicosAsync(string nomusuario, string pass, string tenant) {
            this.ObtenerProveedoresElectronicosAsync(nomusuario, pass, tenant, null);
        }
        
        public void ObtenerProveedoresElectronicosAsync(string nomusuario, string pass, string tenant, object userState) {
            if ((this.ObtenerProveedoresElectronicosOperationCompleted == null)) {
                this.ObtenerProveedoresElectronicosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerProveedoresElectronicosOperationCompleted);
            }
            this.InvokeAsync("ObtenerProveedoresElectronicos", new object[] {
                        nomusuario,
                        pass,
                        tenant}, this.ObtenerProveedoresElectronicosOperationCompleted, userState);
        }
        
        private void OnObtenerProveedoresElectronicosOperationCompleted(object arg) {
            if ((this.ObtenerProveedoresElectronicosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerProveedoresElectronicosCompleted(this, new ObtenerProveedoresElectronicosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerClientesElectronicos", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaObtenerClientesElectronicos ObtenerClientesElectronicos([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant) {
            object[] results = this.Invoke("ObtenerClientesElectronicos", new object[] {
                        nomusuario,
                        pass,
                        tenant});
            return ((SICFERespuestaObtenerClientesElectronicos)(results[0]));
        }
        
        public void ObtenerClientesElectronicosAsync(string nomusuario, string pass, string tenant) {
            this.ObtenerClientesElectronicosAsync(nomusuario, pass, tenant, null);
        }
        
        public void ObtenerClientesElectronicosAsync(string nomusuario, string pass, string tenant, object userState) {
            if ((this.ObtenerClientesElectronicosOperationCompleted == null)) {
                this.ObtenerClientesElectronicosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerClientesElectronicosOperationCompleted);
            }
            this.InvokeAsync("ObtenerClientesElectronicos", new object[] {
                        nomusuario,
                        pass,
                        tenant}, this.ObtenerClientesElectronicosOperationCompleted, userState);
        }
        
        private void OnObtenerClientesElectronicosOperationCompleted(object arg) {
            if ((this.ObtenerClientesElectronicosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerClientesElectronicosCompleted(this, new ObtenerClientesElectronicosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerVersion", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaVersion ObtenerVersion() {
            object[] results = this.Invoke("ObtenerVersion", new object[0]);
            return ((SICFERespuestaVersion)(results[0]));
        }
        
        public void ObtenerVersionAsync() {
            this.ObtenerVersionAsync(null);
        }
        
        public void ObtenerVersionAsync(object userState) {
            if ((this.ObtenerVersionOperationCompleted == null)) {
                this.ObtenerVersionOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerVersionOperationCompleted);
            }
            this.InvokeAsync("ObtenerVersion", new object[0], this.ObtenerVersionOperationCompleted, userState);
        }
        
        private void OnObtenerVersionOperationCompleted(object arg) {
            if ((this.ObtenerVersionCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerVersionCompleted(this, new ObtenerVersionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ConfirmarCFERecibido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuesta ConfirmarCFERecibido([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, short tipo, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tipoSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string serie, long numero, [System.Xml.Serialization.XmlIgnoreAttribute()] bool numeroSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string rucemisor) {
            object[] results = this.Invoke("ConfirmarCFERecibido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        tipo,
                        tipoSpecified,
                        serie,
                        numero,
                        numeroSpecified,
                        rucemisor});
            return ((SICFERespuesta)(results[0]));
        }
        
        public void ConfirmarCFERecibidoAsync(string nomusuario, string clave, string param_tenant, short tipo, bool tipoSpecified, string serie, long numero, bool numeroSpecified, string rucemisor) {
            this.ConfirmarCFERecibidoAsync(nomusuario, clave, param_tenant, tipo, tipoSpecified, serie, numero, numeroSpecified, rucemisor, null);
        }
        
        public void ConfirmarCFERecibidoAsync(string nomusuario, string clave, string param_tenant, short tipo, bool tipoSpecified, string serie, long numero, bool numeroSpecified, string rucemisor, object userState) {
            if ((this.ConfirmarCFERecibidoOperationCompleted == null)) {
                this.ConfirmarCFERecibidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConfirmarCFERecibidoOperationCompleted);
            }
            this.InvokeAsync("ConfirmarCFERecibido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        tipo,
                        tipoSpecified,
                        serie,
                        numero,
                        numeroSpecified,
                        rucemisor}, this.ConfirmarCFERecibidoOperationCompleted, userState);
        }
        
        private void OnConfirmarCFERecibidoOperationCompleted(object arg) {
            if ((this.ConfirmarCFERecibidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConfirmarCFERecibidoCompleted(this, new ConfirmarCFERecibidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/DesconfirmarCFERecibido", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuesta DesconfirmarCFERecibido([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, short tipo, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tipoSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string serie, long numero, [System.Xml.Serialization.XmlIgnoreAttribute()] bool numeroSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string rucemisor) {
            object[] results = this.Invoke("DesconfirmarCFERecibido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        tipo,
                        tipoSpecified,
                        serie,
                        numero,
                        numeroSpecified,
                        rucemisor});
            return ((SICFERespuesta)(results[0]));
        }
        
        public void DesconfirmarCFERecibidoAsync(string nomusuario, string clave, string param_tenant, short tipo, bool tipoSpecified, string serie, long numero, bool numeroSpecified, string rucemisor) {
            this.DesconfirmarCFERecibidoAsync(nomusuario, clave, param_tenant, tipo, tipoSpecified, serie, numero, numeroSpecified, rucemisor, null);
        }
        
        public void DesconfirmarCFERecibidoAsync(string nomusuario, string clave, string param_tenant, short tipo, bool tipoSpecified, string serie, long numero, bool numeroSpecified, string rucemisor, object userState) {
            if ((this.DesconfirmarCFERecibidoOperationCompleted == null)) {
                this.DesconfirmarCFERecibidoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDesconfirmarCFERecibidoOperationCompleted);
            }
            this.InvokeAsync("DesconfirmarCFERecibido", new object[] {
                        nomusuario,
                        clave,
                        param_tenant,
                        tipo,
                        tipoSpecified,
                        serie,
                        numero,
                        numeroSpecified,
                        rucemisor}, this.DesconfirmarCFERecibidoOperationCompleted, userState);
        }
        
        private void OnDesconfirmarCFERecibidoOperationCompleted(object arg) {
            if ((this.DesconfirmarCFERecibidoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DesconfirmarCFERecibidoCompleted(this, new DesconfirmarCFERecibidoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerInfoCertificados", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaCertificados ObtenerInfoCertificados([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant) {
            object[] results = this.Invoke("ObtenerInfoCertificados", new object[] {
                        param_tenant});
            return ((SICFERespuestaCertificados)(results[0]));
        }
        
        public void ObtenerInfoCertificadosAsync(string param_tenant) {
            this.ObtenerInfoCertificadosAsync(param_tenant, null);
        }
        
        public void ObtenerInfoCertificadosAsync(string param_tenant, object userState) {
            if ((this.ObtenerInfoCertificadosOperationCompleted == null)) {
                this.ObtenerInfoCertificadosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerInfoCertificadosOperationCompleted);
            }
            this.InvokeAsync("ObtenerInfoCertificados", new object[] {
                        param_tenant}, this.ObtenerInfoCertificadosOperationCompleted, userState);
        }
        
        private void OnObtenerInfoCertificadosOperationCompleted(object arg) {
            if ((this.ObtenerInfoCertificadosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerInfoCertificadosCompleted(this, new ObtenerInfoCertificadosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/EsEmisorReceptorElectronico", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaEmisorReceptorElectronico EsEmisorReceptorElectronico([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruc) {
            object[] results = this.Invoke("EsEmisorReceptorElectronico", new object[] {
                        ruc});
            return ((SICFERespuestaEmisorReceptorElectronico)(results[0]));
        }
        
        public void EsEmisorReceptorElectronicoAsync(string ruc) {
            this.EsEmisorReceptorElectronicoAsync(ruc, null);
        }
        
        public void EsEmisorReceptorElectronicoAsync(string ruc, object userState) {
            if ((this.EsEmisorReceptorElectronicoOperationCompleted == null)) {
                this.EsEmisorReceptorElectronicoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEsEmisorReceptorElectronicoOperationCompleted);
            }
            this.InvokeAsync("EsEmisorReceptorElectronico", new object[] {
                        ruc}, this.EsEmisorReceptorElectronicoOperationCompleted, userState);
        }
        
        private void OnEsEmisorReceptorElectronicoOperationCompleted(object arg) {
            if ((this.EsEmisorReceptorElectronicoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EsEmisorReceptorElectronicoCompleted(this, new EsEmisorReceptorElectronicoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerDatosDeEmisorReceptor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaDatosEmisorReceptor ObtenerDatosDeEmisorReceptor([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string ruc) {
            object[] results = this.Invoke("ObtenerDatosDeEmisorReceptor", new object[] {
                        ruc});
            return ((SICFERespuestaDatosEmisorReceptor)(results[0]));
        }
        
        public void ObtenerDatosDeEmisorReceptorAsync(string ruc) {
            this.ObtenerDatosDeEmisorReceptorAsync(ruc, null);
        }
        
        public void ObtenerDatosDeEmisorReceptorAsync(string ruc, object userState) {
            if ((this.ObtenerDatosDeEmisorReceptorOperationCompleted == null)) {
                this.ObtenerDatosDeEmisorReceptorOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerDatosDeEmisorReceptorOperationCompleted);
            }
            this.InvokeAsync("ObtenerDatosDeEmisorReceptor", new object[] {
                        ruc}, this.ObtenerDatosDeEmisorReceptorOperationCompleted, userState);
        }
        
        private void OnObtenerDatosDeEmisorReceptorOperationCompleted(object arg) {
            if ((this.ObtenerDatosDeEmisorReceptorCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerDatosDeEmisorReceptorCompleted(this, new ObtenerDatosDeEmisorReceptorCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerCFEPorReferencia", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaObtenerCFE ObtenerCFEPorReferencia([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string usuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string referenciaERP, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> devolverImagenQR, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool devolverImagenQRSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> devolverXML, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool devolverXMLSpecified) {
            object[] results = this.Invoke("ObtenerCFEPorReferencia", new object[] {
                        usuario,
                        clave,
                        tenant,
                        referenciaERP,
                        devolverImagenQR,
                        devolverImagenQRSpecified,
                        devolverXML,
                        devolverXMLSpecified});
            return ((SICFERespuestaObtenerCFE)(results[0]));
        }
        
        public void ObtenerCFEPorReferenciaAsync(string usuario, string clave, string tenant, string referenciaERP, System.Nullable<bool> devolverImagenQR, bool devolverImagenQRSpecified, System.Nullable<bool> devolverXML, bool devolverXMLSpecified) {
            this.ObtenerCFEPorReferenciaAsync(usuario, clave, tenant, referenciaERP, devolverImagenQR, devolverImagenQRSpecified, devolverXML, devolverXMLSpecified, null);
        }
        
        public void ObtenerCFEPorReferenciaAsync(string usuario, string clave, string tenant, string referenciaERP, System.Nullable<bool> devolverImagenQR, bool devolverImagenQRSpecified, System.Nullable<bool> devolverXML, bool devolverXMLSpecified, object userState) {
            if ((this.ObtenerCFEPorReferenciaOperationCompleted == null)) {
                this.ObtenerCFEPorReferenciaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerCFEPorReferenciaOperationCompleted);
            }
            this.InvokeAsync("ObtenerCFEPorReferencia", new object[] {
                        usuario,
                        clave,
                        tenant,
                        referenciaERP,
                        devolverImagenQR,
                        devolverImagenQRSpecified,
                        devolverXML,
                        devolverXMLSpecified}, this.ObtenerCFEPorReferenciaOperationCompleted, userState);
        }
        
        private void OnObtenerCFEPorReferenciaOperationCompleted(object arg) {
            if ((this.ObtenerCFEPorReferenciaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerCFEPorReferenciaCompleted(this, new ObtenerCFEPorReferenciaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerCFEPorID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaObtenerCFE ObtenerCFEPorID([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string usuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, short tipo, [System.Xml.Serialization.XmlIgnoreAttribute()] bool tipoSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string serie, long numero, [System.Xml.Serialization.XmlIgnoreAttribute()] bool numeroSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> devolverImagenQR, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool devolverImagenQRSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> devolverXML, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool devolverXMLSpecified) {
            object[] results = this.Invoke("ObtenerCFEPorID", new object[] {
                        usuario,
                        clave,
                        tenant,
                        tipo,
                        tipoSpecified,
                        serie,
                        numero,
                        numeroSpecified,
                        devolverImagenQR,
                        devolverImagenQRSpecified,
                        devolverXML,
                        devolverXMLSpecified});
            return ((SICFERespuestaObtenerCFE)(results[0]));
        }
        
        public void ObtenerCFEPorIDAsync(string usuario, string clave, string tenant, short tipo, bool tipoSpecified, string serie, long numero, bool numeroSpecified, System.Nullable<bool> devolverImagenQR, bool devolverImagenQRSpecified, System.Nullable<bool> devolverXML, bool devolverXMLSpecified) {
            this.ObtenerCFEPorIDAsync(usuario, clave, tenant, tipo, tipoSpecified, serie, numero, numeroSpecified, devolverImagenQR, devolverImagenQRSpecified, devolverXML, devolverXMLSpecified, null);
        }
        
        public void ObtenerCFEPorIDAsync(string usuario, string clave, string tenant, short tipo, bool tipoSpecified, string serie, long numero, bool numeroSpecified, System.Nullable<bool> devolverImagenQR, bool devolverImagenQRSpecified, System.Nullable<bool> devolverXML, bool devolverXMLSpecified, object userState) {
            if ((this.ObtenerCFEPorIDOperationCompleted == null)) {
                this.ObtenerCFEPorIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerCFEPorIDOperationCompleted);
            }
            this.InvokeAsync("ObtenerCFEPorID", new object[] {
                        usuario,
                        clave,
                        tenant,
                        tipo,
                        tipoSpecified,
                        serie,
                        numero,
                        numeroSpecified,
                        devolverImagenQR,
                        devolverImagenQRSpecified,
                        devolverXML,
                        devolverXMLSpecified}, this.ObtenerCFEPorIDOperationCompleted, userState);
        }
        
        private void OnObtenerCFEPorIDOperationCompleted(object arg) {
            if ((this.ObtenerCFEPorIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerCFEPorIDCompleted(this, new ObtenerCFEPorIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/ObtenerCierreDeCaja", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuestaInformeCierreDeCaja ObtenerCierreDeCaja([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string clave, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string tenant, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string operador, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string puntoVenta, short sucursal, [System.Xml.Serialization.XmlIgnoreAttribute()] bool sucursalSpecified, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<System.DateTime> fecha, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool fechaSpecified) {
            object[] results = this.Invoke("ObtenerCierreDeCaja", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        operador,
                        puntoVenta,
                        sucursal,
                        sucursalSpecified,
                        fecha,
                        fechaSpecified});
            return ((SICFERespuestaInformeCierreDeCaja)(results[0]));
        }
        
        public void ObtenerCierreDeCajaAsync(string nomusuario, string clave, string tenant, string operador, string puntoVenta, short sucursal, bool sucursalSpecified, System.Nullable<System.DateTime> fecha, bool fechaSpecified) {
            this.ObtenerCierreDeCajaAsync(nomusuario, clave, tenant, operador, puntoVenta, sucursal, sucursalSpecified, fecha, fechaSpecified, null);
        }
        
        public void ObtenerCierreDeCajaAsync(string nomusuario, string clave, string tenant, string operador, string puntoVenta, short sucursal, bool sucursalSpecified, System.Nullable<System.DateTime> fecha, bool fechaSpecified, object userState) {
            if ((this.ObtenerCierreDeCajaOperationCompleted == null)) {
                this.ObtenerCierreDeCajaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnObtenerCierreDeCajaOperationCompleted);
            }
            this.InvokeAsync("ObtenerCierreDeCaja", new object[] {
                        nomusuario,
                        clave,
                        tenant,
                        operador,
                        puntoVenta,
                        sucursal,
                        sucursalSpecified,
                        fecha,
                        fechaSpecified}, this.ObtenerCierreDeCajaOperationCompleted, userState);
        }
        
        private void OnObtenerCierreDeCajaOperationCompleted(object arg) {
            if ((this.ObtenerCierreDeCajaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ObtenerCierreDeCajaCompleted(this, new ObtenerCierreDeCajaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ISICFEEmisor/AgregarCAE", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public SICFERespuesta AgregarCAE([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string nomusuario, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string pass, [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string param_tenant, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] [System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")] string[] ListaCAE) {
            object[] results = this.Invoke("AgregarCAE", new object[] {
                        nomusuario,
                        pass,
                        param_tenant,
                        ListaCAE});
            return ((SICFERespuesta)(results[0]));
        }
        
        public void AgregarCAEAsync(string nomusuario, string pass, string param_tenant, string[] ListaCAE) {
            this.AgregarCAEAsync(nomusuario, pass, param_tenant, ListaCAE, null);
        }
        
        public void AgregarCAEAsync(string nomusuario, string pass, string param_tenant, string[] ListaCAE, object userState) {
            if ((this.AgregarCAEOperationCompleted == null)) {
                this.AgregarCAEOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAgregarCAEOperationCompleted);
            }
            this.InvokeAsync("AgregarCAE", new object[] {
                        nomusuario,
                        pass,
                        param_tenant,
                        ListaCAE}, this.AgregarCAEOperationCompleted, userState);
        }
        
        private void OnAgregarCAEOperationCompleted(object arg) {
            if ((this.AgregarCAECompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AgregarCAECompleted(this, new AgregarCAECompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}
