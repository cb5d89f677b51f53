namespace Galtefen.JSMS.Business.UltraPOSWebService {
    using System.ComponentModel;
    using System.ServiceModel;
    using System.Threading.Tasks;

    #region Charm2POS

    /// <summary>
    /// Envía una venta realizada en Charm POS a un cliente con sistema POS Ultra.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class BridgeCharmSoapClient : System.ServiceModel.ClientBase<BridgeCharmSoap>, BridgeCharmSoap {

        public BridgeCharmSoapClient() {
        }

        public BridgeCharmSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }

        public BridgeCharmSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public BridgeCharmSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }

        public BridgeCharmSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public string Charm2POS(Sale S, SaleDetail[] SD) {
            return base.Channel.Charm2POS(S, SD);
        }

        public System.Threading.Tasks.Task<string> Charm2POSAsync(Sale S, SaleDetail[] SD) {
            return base.Channel.Charm2POSAsync(S, SD);
        }
    }

    #endregion

    #region findSold

    public partial class BridgeCharmSoapClient : System.ServiceModel.ClientBase<BridgeCharmSoap>, BridgeCharmSoap {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UltraPOSWebService.findSoldResponse UltraPOSWebService.BridgeCharmSoap.findSold(UltraPOSWebService.findSoldRequest request) {
            return base.Channel.findSold(request);
        }
        
        public string findSold(string Store, out SaleResponse[] SR) {
            UltraPOSWebService.findSoldRequest inValue = new UltraPOSWebService.findSoldRequest();
            inValue.Store = Store;
            UltraPOSWebService.findSoldResponse retVal = ((BridgeCharmSoap)(this)).findSold(inValue);
            SR = retVal.SR;
            return retVal.findSoldResult;
        }
        
        public System.Threading.Tasks.Task<UltraPOSWebService.findSoldResponse> findSoldAsync(findSoldRequest request) {
            return base.Channel.findSoldAsync(request);
        }

        /// <summary>
        /// Confirmacion de venta enviada al POS.
        /// </summary>
        public string ConfirmSale(string IdStore, int TicketNrCharm) {
            return base.Channel.ConfirmSale(IdStore, TicketNrCharm);
        }

        /// <summary>
        /// Confirmacion de venta enviada al POS.
        /// </summary>
        public System.Threading.Tasks.Task<string> ConfirmSaleAsync(string IdStore, int TicketNrCharm) {
            return base.Channel.ConfirmSaleAsync(IdStore, TicketNrCharm);
        }
    }

    #endregion

    #region findDevol

    public partial class BridgeCharmSoapClient : System.ServiceModel.ClientBase<BridgeCharmSoap>, BridgeCharmSoap {
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UltraPOSWebService.findDevolResponse UltraPOSWebService.BridgeCharmSoap.findDevol(UltraPOSWebService.findDevolRequest request) {
            return base.Channel.findDevol(request);
        }
        
        public string findDevol(string IdStore, System.DateTime OpDate, out findDevol[] fDev) {
            UltraPOSWebService.findDevolRequest inValue = new UltraPOSWebService.findDevolRequest();
            inValue.IdStore = IdStore;
            inValue.OpDate = OpDate;
            UltraPOSWebService.findDevolResponse retVal = ((BridgeCharmSoap)(this)).findDevol(inValue);
            fDev = retVal.fDev;
            return retVal.findDevolResult;
        }
        
        public System.Threading.Tasks.Task<UltraPOSWebService.findDevolResponse> findDevolAsync(findDevolRequest request) {
            return base.Channel.findDevolAsync(request);
        }
    }

    #endregion

    #region ConfirmDevol

    public partial class BridgeCharmSoapClient : System.ServiceModel.ClientBase<BridgeCharmSoap>, BridgeCharmSoap {

        /// <summary>
        /// Confirmación de devolución
        /// </summary>
        public string ConfirmDevol(string IdCashBox, int TicketNrPOS) {
            return base.Channel.ConfirmDevol(IdCashBox, TicketNrPOS);
        }

        /// <summary>
        /// Confirmación de devolución
        /// </summary>
        public System.Threading.Tasks.Task<string> ConfirmDevolAsync(string IdCashBox, int TicketNrPOS) {
            return base.Channel.ConfirmDevolAsync(IdCashBox, TicketNrPOS);
        }
    }

    #endregion
}
