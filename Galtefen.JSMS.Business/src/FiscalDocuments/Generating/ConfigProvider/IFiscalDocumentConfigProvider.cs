/*
 * Asynchronously supplies the configuration for the fiscal document generation service.
 */
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider
{
    public interface IFiscalDocumentConfigProvider
    {
        Task<FiscalDocumentGenerationServiceConfig> GetConfig();
    }
}
