using DT_RESPUESTA = global::Galtefen.JSMS.Business.CorteCaja.DT_RESPUESTA;
#pragma warning disable 1591

namespace Galtefen.JSMS.Business.Ventas {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.9032.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SI_VENTA_CREACION_OSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        internal SI_VENTA_CREACION_OSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public DT_RESPUESTA Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DT_RESPUESTA)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
