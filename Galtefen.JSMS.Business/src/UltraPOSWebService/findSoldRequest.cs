using System.ServiceModel;

namespace Galtefen.JSMS.Business.UltraPOSWebService {
    /// <summary>
    /// findSoldRequest
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findSold", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class findSoldRequest {
        
        /// <summary>
        /// Store
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Store;

        public findSoldRequest() {
        }
        
        public findSoldRequest(string Store) {
            this.Store = Store;
        }
    }
    /// <summary>
    /// findSoldResponse
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findSoldResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class findSoldResponse {
        
        /// <summary>
        /// findSoldResult
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string findSoldResult;
        
        /// <summary>
        /// SR
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public SaleResponse[] SR;

        public findSoldResponse() {
        }
        
        public findSoldResponse(string findSoldResult, SaleResponse[] SR) {
            this.findSoldResult = findSoldResult;
            this.SR = SR;
        }
    }

    /// <summary>
    /// findDevolRequest
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findDevol", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class findDevolRequest {
        
        /// <summary>
        /// IdStore
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string IdStore;
        
        /// <summary>
        /// OpDate
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public System.DateTime OpDate;

        public findDevolRequest() {
        }
        
        public findDevolRequest(string IdStore, System.DateTime OpDate) {
            this.IdStore = IdStore;
            this.OpDate = OpDate;
        }
    }
    /// <summary>
    /// findDevolResponse
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="findDevolResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class findDevolResponse {
        
        /// <summary>
        /// findDevolResult
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string findDevolResult;
        
        /// <summary>
        /// fDev
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public findDevol[] fDev;

        public findDevolResponse() {
        }
        
        public findDevolResponse(string findDevolResult, findDevol[] fDev) {
            this.findDevolResult = findDevolResult;
            this.fDev = fDev;
        }
    }
}
