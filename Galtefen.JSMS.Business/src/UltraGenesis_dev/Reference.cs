// The test environment's proxy of the Mexico Genesis stamping service: the same class as
// UltraGenesis_pro's, at the address of the setting Galtefen_JSMS_Business_UltraGenesis_dev_ApplicationServices.
namespace Galtefen.JSMS.Business.UltraGenesis_dev {

    public class ApplicationServices : global::Galtefen.JSMS.Business.UltraGenesis_pro.ApplicationServices {

        public ApplicationServices() {
            this.Url = global::Galtefen.JSMS.Business.Properties.Settings.Default.Galtefen_JSMS_Business_UltraGenesis_dev_ApplicationServices;
        }
    }
}
