// The test environment's proxy of SICFE's emitter service: the same class as SICFE_pro's (SICFE_dev's generated
// copy of it stays out of the build), at the address of the setting Galtefen_JSMS_Business_SICFE_dev_ImpSICFEEmisor.
namespace Galtefen.JSMS.Business.SICFE_dev {

    public class BasicHttpBinding_ISICFEEmisor : global::Galtefen.JSMS.Business.SICFE_pro.BasicHttpBinding_ISICFEEmisor {

        public BasicHttpBinding_ISICFEEmisor() {
            this.Url = global::Galtefen.JSMS.Business.Properties.Settings.Default.Galtefen_JSMS_Business_SICFE_dev_ImpSICFEEmisor;
        }
    }
}
