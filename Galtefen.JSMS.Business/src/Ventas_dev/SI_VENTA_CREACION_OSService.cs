// The test environment's proxy of SAP's sales service: the same class as Ventas', at the address of the setting
// Galtefen_JSMS_Business_Ventas_dev_SI_VENTA_CREACION_OSService.
namespace Galtefen.JSMS.Business.Ventas_dev {

    public class SI_VENTA_CREACION_OSService : global::Galtefen.JSMS.Business.Ventas.SI_VENTA_CREACION_OSService {

        public SI_VENTA_CREACION_OSService() {
            this.Url = global::Galtefen.JSMS.Business.Properties.Settings.Default.Galtefen_JSMS_Business_Ventas_dev_SI_VENTA_CREACION_OSService;
        }
    }
}
