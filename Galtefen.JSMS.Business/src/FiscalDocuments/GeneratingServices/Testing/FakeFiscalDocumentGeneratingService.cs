/*
 * Simulates a fiscal document service for testing; the providers resolve it when the generator
 * setting names this class, and the kernel supplies its IAppSession. Generating a document fakes
 * about five seconds of progress. Then, within one unit of work, it marks the invoice generated,
 * attaches a small XML record and a one-label PDF to a new fiscal document, posts the invoice and
 * commits. An invoice already marked generated, or any line with quantity 3, returns a failure
 * instead. GetConfig returns a fixed, enabled configuration with a single destination.
 */
using System;
using System.Threading.Tasks;
using DevExpress.XtraGrid.Columns;
using Galtefen.Charm.Configuration;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Interfaces;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using System.Xml.Linq;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Text;
using System.Linq;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices.Testing
    {
    public class FakeFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
        {
        private IAppSession _appSession;
        public string Name => "Fake/Test Service";

        public FakeFiscalDocumentGeneratingService(IAppSession appSession)
            {
            _appSession = appSession;
            }
        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
            {
            throw new NotImplementedException();
            }

        public Guid? CloseoutLocation(Guid locationGid)
            {
            return null;
            }

        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
            {

            // Five iterations with a one-second sleep each block the calling thread for roughly
            // five seconds, updating the status text with counters 0 through 4.
            for (int i = 0; i < 5; i++)
                {
                status.StatusText = string.Format(" (Will fail if line item qith QTY of 3) Processing {0}", i);
                System.Threading.Thread.Sleep(1000);
                }

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
                {
                var invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);  //just take invoice gid from parameter, since the invoice will be current in tbe server session
                // Both failure returns leave the unit of work without CommitChanges, so nothing
                // about the invoice is saved when it is disposed.
                if (invoice.FiscalDocumentGenerated)
                    {
                    return new FiscalJobResults()
                        {
                        DocumentGenerated = false,
                        ErrorMessage = $"Already genereated"
                        };
                    }
                else if (invoice.details.Any(id => id.qty == 3))
                    {
                    return new FiscalJobResults()
                        {
                        DocumentGenerated = false,
                        ErrorMessage = $"This is a test error message"
                        };
                    }
                invoice.FiscalDocumentGenerated = true;
                invoice.FiscalDocumentGenerationDate = DateTime.Now;  //assumes client time = server time, okay for now, but should implement long running multplie steos as in ARca  
                
                // The fiscal document is created from the invoice before its XML and PDF payloads
                // exist; both byte arrays are assigned below.
                var fiscalDocument = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);

                // For an invoice numbered 1001 with total 25.5, the resulting XML is
                // <FiscalDoc><Type>Test</Type><InvoiceNumber>1001</InvoiceNumber><Total>25.5</Total></FiscalDoc>.
                var doc = new XDocument(
                new XElement("FiscalDoc",
                new XElement("Type", "Test"),
                new XElement("InvoiceNumber", invoice.invoiceNumber),
                new XElement("Total", invoice.total.ToString()))
                

                );


                // With no XML declaration and UTF-8 without a byte order mark, the stored bytes
                // begin directly with the root element.
                XmlWriterSettings xmlcfg = new XmlWriterSettings()
                    {
                    OmitXmlDeclaration = true,
                    Encoding = new UTF8Encoding(false),
                    }; 

                using (MemoryStream ms = new MemoryStream())
                    {
                    using (XmlWriter xmlWriter = XmlWriter.Create(ms, xmlcfg))
                        {
                        doc.WriteTo(xmlWriter);
                        // The writer buffers output. Flushing before ToArray ensures the whole
                        // document is in the stream when it is copied.
                        xmlWriter.Flush();

                        fiscalDocument.Xml = ms.ToArray();
                        }
                    }


                XtraReport report = new DevExpress.XtraReports.UI.XtraReport()
                    {
                    Name = "Test Fiscal Doc",
                    Bands = {
                        new DetailBand()
                            {
                            Controls = { new XRLabel(){ Text = $"This is test fiscal doc for invoice {invoice.invoiceNumber} total {invoice.total}" } }
                            }
                        },
                    };


                // PDF/A-1b is the archival conformance level applied to the exported bytes.
                PdfExportOptions pdfExportOptions = new PdfExportOptions()
                    {
                    PdfACompatibility = PdfACompatibility.PdfA1b
                    };

                using (MemoryStream ms = new MemoryStream())
                    {
                    
                    report.ExportToPdf(ms, pdfExportOptions);
                    fiscalDocument.Pdf = ms.ToArray();
                    }
                report.Dispose();



                // Posting runs inside the same unit of work, so CommitChanges persists the
                // generation flags and whatever posting changed together.
                invoice.CheckAndPostInvoice(false);
                uow.CommitChanges();
                }

            return new FiscalJobResults()
                {
                DocumentGenerated = true
                };
            }


        /// <summary>
        /// The values are fixed: invoices must be fulfilled, generation runs automatically, and
        /// neither gift nor regular receipts are offered. The async method has no awaits and
        /// completes synchronously.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
            {
            FiscalDocumentGenerationServiceConfig config = new FiscalDocumentGenerationServiceConfig();

            config.CharmInvoiceMustBeFulfilled = true;
            config.AutoGenerateFiscalDocument = true;
            config.Enabled = true;
            config.CanGenerateGiftReceipts = false;
            config.CanGenerateRegularReceipts = false;
            // A single destination, with the description "PE", is offered.
            config.Destinations = new FiscalDocumentGenerationDestination[]
                {
                new FiscalDocumentGenerationDestination()
                    {
                    Description = "PE",
                    Gid = Guid.Empty
                    }
                };

            return config;
            }

        }
    }
