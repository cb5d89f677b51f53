using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Threading.Tasks;
using Galtefen.Charm.Configuration;

namespace Galtefen.JSMS.Business.ServerClient {
    /// <summary>
    /// Lee la configuracion del servicio de STA generator que se debe enviar al sta generator, llama al endpoint fiscalDocumentConfig en el server.
    /// </summary>
    public class ServerFiscalDocumentConfigProvider : ServerRestInterface, IFiscalDocumentConfigProvider {
        public ServerFiscalDocumentConfigProvider(ICharmConfigurationService config, IAppSession appSession) : base(config, appSession) {
        }

        /// <summary>
        /// Lee la configuración de los generadores de facturas para enviar al proceso de generación.
        /// </summary>
        /// <returns></returns>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig() {
            return await Get<FiscalDocumentGenerationServiceConfig>("fiscalDocumentConfig");
        }
    }
}
