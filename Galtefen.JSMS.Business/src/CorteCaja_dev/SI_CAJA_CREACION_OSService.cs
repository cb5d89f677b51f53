// The test environment's proxy of SAP's day-closing service: the same class as CorteCaja's, at the address of the
// setting Galtefen_JSMS_Business_CorteCaja_dev_SI_CAJA_CREACION_OSService.
namespace Galtefen.JSMS.Business.CorteCaja_dev {

    public class SI_CAJA_CREACION_OSService : global::Galtefen.JSMS.Business.CorteCaja.SI_CAJA_CREACION_OSService {

        public SI_CAJA_CREACION_OSService() {
            this.Url = global::Galtefen.JSMS.Business.Properties.Settings.Default.Galtefen_JSMS_Business_CorteCaja_dev_SI_CAJA_CREACION_OSService;
        }
    }

    public class SI_CAJA_CREACION_OSCompletedEventArgs : global::Galtefen.JSMS.Business.CorteCaja.SI_CAJA_CREACION_OSCompletedEventArgs {
        internal SI_CAJA_CREACION_OSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(results, exception, cancelled, userState) {
        }
    }
}
