/*
 * Acts as the do-nothing service the providers return when no generator setting exists or no class
 * matches it, serving as both generating service and config provider. Invoice generation never
 * produces a document, closeout yields no identifier, and the config reports the service as
 * disabled.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Columns;
using Galtefen.Charm.Configuration;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Xml.Serialization;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices.Testing
    {
    /// <summary>
    ///  this service is used just to hold the top part of the selection diaglog in Charm. Called if no settings are configured. 
    /// </summary>
    public class DefaultFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
        {
        public string Name => "None";

        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
            {
            throw new NotImplementedException();
            }

        public Guid? CloseoutLocation(Guid locationGid)
            {
            return null;
            }

        /// <summary>
        /// Reports failure through the result, with DocumentGenerated false and an error message,
        /// rather than by an exception.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
            {
            return new FiscalJobResults()
                {
                DocumentGenerated = false,
                ErrorMessage = $"Fiscal Document generation not supported"
                };
            }


        /// <summary>
        /// The method has no awaits, so the task completes synchronously. Only Enabled is set;
        /// every other config property keeps its default.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
            {
            return new FiscalDocumentGenerationServiceConfig()
                {
                Enabled = false
                };
            }


        }
    }
