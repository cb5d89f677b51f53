/*
 * Reports fulfilled invoices to an external mall system by building one XML file per invoice and
 * uploading it over FTP, run as a Quartz job. Execute calls RunInterface, which returns early
 * unless a system setting enables the interface, and then processTrasactions selects the IDs of
 * fulfilled invoices not yet reported. Each invoice is loaded in its own unit of work and mapped
 * by MapToMagicBoxInvoice into an MBData object built from invoice fields, fixed values and system
 * settings. CreateXML turns that object into an XDocument, and SendFile uploads it. The invoice is
 * flagged as reported and committed only after the upload returns, so a failure leaves it for a
 * later run.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.ChileMagicBox.Interface.Objects;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Quartz;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.MagicBox_CH
{
    /// <summary>
    /// Quartz job that pushes invoices to the mall. The session and settings come from the
    /// constructor and are used on every trigger, and all settings are read fresh on each call
    /// rather than cached.
    /// </summary>
    public  class MBInterface : IJob
    {

        /// <summary>
        /// One static logger is shared by all instances. It records progress, the FTP settings at
        /// Debug level, and every per-invoice or per-job failure.
        /// </summary>
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Opens the units of work used for the ID query and for each invoice's own load, update
        /// and commit.
        /// </summary>
        private IAppSession _appSession;
        /// <summary>
        /// Source of the enable flag, the XML version attribute, the sender and terminal values,
        /// and the FTP connection settings.
        /// </summary>
        private ISettingsCoordinator _settingsCoordinator;

        private IFiscalDocumentNumberingService _numberingService;

        public MBInterface(IAppSession appSession, ISettingsCoordinator settings,IFiscalDocumentNumberingService numberingService)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;
            _numberingService = numberingService;
           
        }

        public void RunInterface()
        {

            // The setting defaults to false, so the job does nothing unless it is explicitly
            // enabled. It is checked on every trigger, so a change takes effect at the next run.
            if (!_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceMBEnabled, false))
            {
                return;
            }


            _logger.Info("Running Interface");


            processTrasactions();
        }
        /// <summary>
        /// The first unit of work only collects IDs and is disposed before any upload starts. Each
        /// invoice then gets a fresh unit of work, so one commit or failure never carries changes
        /// from another invoice.
        /// </summary>
        public void processTrasactions()
        {
            int[] invoiceIDs;
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // Candidates are fulfilled invoices whose IsReportedToMall flag is false, taken
                // oldest fulfilment first. Because the flag is set only after a successful upload,
                // failed invoices come back on the next run.
                invoiceIDs = (from i in uow.Query<Invoice>()
                              where i.state == Invoice.InvoiceState.Fulfilled && !i.IsReportedToMall
                              orderby i.fulfilledDate
                              select i.id).ToArray();
            };

            // With no pending invoices, no further unit of work is opened and nothing is logged
            // beyond RunInterface's message.
            if (!invoiceIDs.Any()) return;

            foreach (int invoiceId in invoiceIDs)
            {
                using (UnitOfWork uow2 = _appSession.BeginUnitOfWork())
                {
                    // The invoice is loaded again by ID inside uow2, so the flag change below is
                    // tracked and committed by this unit of work.
                    var dbInvoice = uow2.Query<Invoice>().First(i => i.id == invoiceId);

                    // Any exception from mapping, XML building or the upload is logged here, and
                    // the loop moves on. No commit has happened at that point, so the invoice
                    // stays unreported.
                    try
                    {
                        // 01. Map to MagicBox Invoice Dto
                        MBData mbdatainvoice = MapToMagicBoxInvoice(dbInvoice);

                        //  Create the XML
                        if (mbdatainvoice != null)
                        {
                            // A null result skips the upload and the flag update without any log
                            // entry. That differs from a null mapping result, which is logged as a
                            // warning.
                            MBxml xmlToSend = CreateXML(mbdatainvoice);
                            if (xmlToSend != null)
                            {
                                var fileStream = new MemoryStream();
                                // Save writes the whole document, including its XML declaration,
                                // into the memory stream. This leaves the stream position at the
                                // end.
                                xmlToSend.XMLCreated.Save(fileStream);

                                //  Set the filename
                                string fileName = mbdatainvoice.TRX + mbdatainvoice.TTT + mbdatainvoice.CCCC + mbdatainvoice.AA
                                    + mbdatainvoice.MM + mbdatainvoice.DD + mbdatainvoice.HH + mbdatainvoice.NN
                                    + mbdatainvoice.NUM + ".xml";
                                //  Send the file
                                fileStream.Seek(0, SeekOrigin.Begin);
                                // The stream was rewound just above. Without that step, CopyTo
                                // inside SendFile would start at the end and upload an empty file.
                                // The file name joins TRX, terminal ID, local code, two-digit
                                // year, month, day, hour, minute and the invoice number suffix.
                                SendFile(fileStream, fileName);

                                // These steps come after SendFile, which rethrows on error, so the
                                // flag is never committed for a failed upload. If the commit fails
                                // after a good upload, the file is sent again on the next run.
                                dbInvoice.IsReportedToMall = true;
                                dbInvoice.AddLogMessage(InvoiceLog.LogEntryType.letInfo, "Reported to mall" + fileName);
                                uow2.CommitChanges();
                            }
                        }
                        else
                        {
                            _logger.Warn(string.Format("Invoice {0} could not be mapped to Magic Box Invoice", dbInvoice.id));
                        }

                    }
                    catch (Exception ex)
                    {
                        _logger.Error(ex, "Error sending invoice to mall");

                    }
                   
                }
            }
       }

        /// <summary>
        /// No await is used, so the whole run executes synchronously on the Quartz worker thread.
        /// Every exception is caught and logged, so Quartz always sees the job as completed.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            _logger.Info("Job Triggered");

            try
            {
                RunInterface();
                _logger.Info("Job Done");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error running MBInterface Job Job");
            }
        }


        /// <summary>
        /// Builds TRANSACCION/DOCUMENTO with ENCABEZADO first, one DETALLE per detail line, then
        /// TOTALES, DSCRCGGLOBAL and PARAMETROS, in that child order. An XElement given null
        /// content is written as an empty element, so null MBData fields do not fail here.
        /// </summary>
        public MBxml CreateXML(MBData Data)
        {

            //  2. Create the XML
            string versionTRX = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBVersionTRX];


            // The version attribute comes from a system setting. XAttribute throws
            // ArgumentNullException if that setting yields null, and the calling loop catches and
            // logs the exception.
            XDocument XML_Final = new XDocument(new XDeclaration("1.0", "utf-8", "yes"),
                                                    new XElement("TRANSACCION",
                                                        new XAttribute("version", versionTRX),
                                                        new XElement("DOCUMENTO",
                                                            new XElement("ENCABEZADO",
                                                                new XElement("IDDOC",
                                                                    new XElement("BLART", Data.BLART),
                                                                    new XElement("ZNUMD", Data.ZNUMD),
                                                                    new XElement("ZARRI", Data.ZARRI),
                                                                    new XElement("WAERS", Data.WAERS),
                                                                    new XElement("BLDAT", Data.BLDAT),
                                                                    new XElement("ZHORA", Data.ZHORA),
                                                                    new XElement("BUDAT", Data.BUDAT),
                                                                    new XElement("BUPLA", Data.BUPLA),
                                                                    new XElement("ZSECT", Data.ZSECT),
                                                                    new XElement("TVORG", Data.TVORG),
                                                                    new XElement("MWSKZ", Data.MWSKZ),
                                                                    new XElement("VKONT", Data.VKONT)),
                                                                new XElement("EMISOR",
                                                                    new XElement("RUTEMISOR", Data.RUTEMISOR),
                                                                    new XElement("RZNSOCEMISOR", Data.RZNSOCEMISOR),
                                                                    new XElement("GIROEMISOR", Data.GIROEMISOR),
                                                                    new XElement("CDGSIISUCUR", Data.CDGSIISUCUR),
                                                                    new XElement("DIRORIGEN", Data.DIRORIGEN),
                                                                    new XElement("CMNAORIGEN", Data.CMNAORIGEN),
                                                                    new XElement("CIUDADORIGEN", Data.CIUDADORIGEN)),
                                                                new XElement("RECEPTOR",
                                                                    new XElement("RUTRECEP", Data.RUTRECEP),
                                                                    new XElement("RZNSOCRECEP", Data.RZNSOCRECEP),
                                                                    new XElement("CONTACTO", Data.CONTACTO),
                                                                    new XElement("DIRRECEP", Data.DIRRECEP),
                                                                    new XElement("CMNARECEP", Data.CMNARECEP),
                                                                    new XElement("CIUDADRECEP", Data.CIUDADRECEP)))


                                                )));

            #region DetalleDocumento
            // Detail elements are appended to DOCUMENTO in list order, after ENCABEZADO, which
            // keeps the NROLINDET numbering sequential in the file. An empty detail list produces
            // no DETALLE elements.
            foreach (MBData.DetDocumento detDocumento in Data.obj_DETDOCUMENTO)
            {
                // The DOCUMENTO element is looked up again on each pass. It always exists because
                // it was created just above, so the null check never skips a line.
                var DocumentoEncabezado = XML_Final.Descendants("DOCUMENTO")
                        .Select(nodo => nodo).FirstOrDefault();
                if (DocumentoEncabezado != null)
                {
                    XElement DETDOCUMENTO = new XElement("DETALLE",
                                                        new XElement("NROLINDET", detDocumento.NROLINDET),
                                                        new XElement("CDGITEM",
                                                            new XElement("ZCANT", detDocumento.ZCANT),
                                                            new XElement("ZCODP", detDocumento.ZCODP),
                                                            new XElement("ZCATE", detDocumento.ZCATE),
                                                            new XElement("ZSUBC", detDocumento.ZSUBC),
                                                            new XElement("ZSEGM", detDocumento.ZSEGM),
                                                            new XElement("ZSUBS", detDocumento.ZSUBS),
                                                            new XElement("BETRW", detDocumento.BETRW),
                                                            new XElement("DESCUENTOMONTO", detDocumento.DESCUENTOMONTO),
                                                            new XElement("ZIMAD", detDocumento.ZIMAD)));
                    DocumentoEncabezado.Add(DETDOCUMENTO);
                }
            }
            #endregion DetalleDocumento

            #region TOTALES
            // Appending here, after the detail loop, places the three closing blocks after every
            // DETALLE element.
            var docuemntTotales = XML_Final.Descendants("DOCUMENTO")
                        .Select(nodo => nodo).FirstOrDefault();
            if (docuemntTotales != null)
            {
                XElement DOCUMENTOTotales = new XElement("TOTALES",
                        new XElement("MNTNETO", Data.MNTNETO),
                        new XElement("TASAIVA", Data.TASAIVA),
                        new XElement("IVA", Data.IVA),
                        new XElement("MNTTOTAL", Data.MNTTOTAL));
                docuemntTotales.Add(DOCUMENTOTotales);

                DOCUMENTOTotales = new XElement("DSCRCGGLOBAL",
                        new XElement("NROLINDR", Data.NROLINDR),
                        new XElement("TPOMOV", Data.TPOMOV),
                        new XElement("GLOSADR", Data.GLOSADR),
                        new XElement("TPOVALOR", Data.TPOVALOR),
                        new XElement("VALORDR", Data.VALORDR));
                docuemntTotales.Add(DOCUMENTOTotales);

                DOCUMENTOTotales = new XElement("PARAMETROS",
                    new XElement("MONTO_ESCRITO", Data.MONTO_ESCRITO),
                    new XElement("REFER", Data.REFER),
                    new XElement("NETO", Data.NETO),
                    new XElement("ESPECIFICACIONES", Data.ESPECIFICACIONES));
                docuemntTotales.Add(DOCUMENTOTotales);
            }

            #endregion TOTALES

            return new MBxml { XMLCreated = XML_Final };
        }

        /// <summary>
        /// Combines invoice data with fixed literal codes and system settings. Every monetary value
        /// is made absolute and rounded to a whole number with banker's rounding, so negative
        /// invoices are reported with positive amounts.
        /// </summary>
        public MBData MapToMagicBoxInvoice(Invoice invoice)
        {

            //  1. Get source information
            string codigoLocal = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBCodLocal];
            // These values are read separately for each invoice, so a settings change applies from
            // the next invoice onward.
            string nroMaquina = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBTerminalID];
            string RUTEMISOR = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBRUTEMISOR];
            string RZNSOCEMISOR = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBRZNSOCEMISOR];
            string GIROEMISOR = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBGIROEMISOR];
            string CDGSIISUCUR = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBCDGSIISUCUR];
            string DIRORIGEN = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBDIRORIGEN];
            string CMNAORIGEN = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBCMNAORIGEN];
            string CIUDADORIGEN = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBCIUDADORIGEN];

            // Keeps only the segment after the first hyphen, for example "X-123" gives "123", and
            // anything after a second hyphen is dropped. A number without a hyphen throws
            // IndexOutOfRangeException, which the caller catches, so that invoice is skipped.
            string right = invoice.invoiceNumber.Split('-')[1];



            //  4. Build the Data

            //  Build the document detail
            List<MBData.DetDocumento> dataDocuments = new List<MBData.DetDocumento>();
            // Line numbers start at 1 and follow the order of invoice.details, so three details
            // give "1", "2" and "3".
            int detailLineNumber = 1;
            foreach (InvoiceDetail detail in invoice.details)
            {
                string ItemsSku = detail.GiftCertificateNumber != null ? detail.GiftCertificateNumber.ToString() : detail.product.styleNumber;
                // The absolute price is formatted to two decimals and parsed back, which rounds it
                // before the quantity is applied. For example, a price of -12.344 with a quantity
                // of -3 gives 12.34 × 3 = 37.02.
                decimal Betrew = Convert.ToDecimal(Math.Abs(detail.price).ToString("F2")) * Math.Abs(detail.qty);
                MBData.DetDocumento bdaItem = new MBData.DetDocumento
                {
                    NROLINDET = detailLineNumber.ToString(), //Detalle Item
                    ZCANT = Math.Abs(detail.qty).ToString(), //Cantidad
                    ZCODP = "2134466", //GenarlCodigo
                    ZCATE = "Joyeria Relojes", //Categoria
                    ZSUBC = "Joyería", //Subcategoria
                    ZSEGM = "Joyería en Oro", //Segmento
                    ZSUBS = "Joyería en Oro", //Subsegmento
                    BETRW = (Math.Round(Convert.ToDouble(Betrew), 0, MidpointRounding.ToEven)).ToString(), 
                    DESCUENTOMONTO = "0", //Descuento
                    ZIMAD = "000"
                };
                // Each detail carries the same fixed category, segment and code literals. Only the
                // line number, quantity and amount vary.
                dataDocuments.Add(bdaItem);

                detailLineNumber += 1;
            }

            //  Reference 
            string refRutCliente = invoice.customer?.primaryAddress != null ? invoice.customer.primaryAddress.address1 : "";
            string refMail = invoice.customer?.email != null ? invoice.customer.email : "";

            //  Buid the Invoice Model
            MBData mBData = new MBData
            {
                TRX = "TRX",
                TTT = nroMaquina,
                CCCC = codigoLocal,
                AA = invoice.createdTime.ToString("yy"),
                MM = invoice.createdTime.ToString("MM"),
                DD = invoice.createdTime.ToString("dd"),
                HH = invoice.createdTime.ToString("HH"),
                NN = invoice.createdTime.ToString("mm"),
                NUM = right,

                BLART = "FA",
                ZNUMD = right,
                ZARRI = "",
                WAERS = "CLP",
                BLDAT = invoice.createdTime.ToString("dd.MM.yyyy"),
                ZHORA = invoice.createdTime.ToString("HH:mm:ss"),
                BUDAT = invoice.createdTime.ToString("dd.MM.yyyy"),
                BUPLA = "333",
                TVORG = "",
                ZSECT = "",
                MWSKZ ="C1",
                VKONT = "",
                RUTEMISOR = RUTEMISOR,
                RZNSOCEMISOR = RZNSOCEMISOR,
                GIROEMISOR = GIROEMISOR,
                CDGSIISUCUR = CDGSIISUCUR,
                DIRORIGEN = DIRORIGEN,
                CMNAORIGEN = CMNAORIGEN,
                CIUDADORIGEN = CIUDADORIGEN,
                RUTRECEP ="1-9",
                RZNSOCRECEP = "CLIENTE PARA BOLETAS",
                CONTACTO = "",
                DIRRECEP = "",
                CMNARECEP = "SANTIAGO",
                CIUDADRECEP = "SANTIAGO",
                obj_DETDOCUMENTO = dataDocuments,
                MNTNETO = (Math.Round(Convert.ToDouble(Convert.ToDecimal(Math.Abs(invoice.subTotal).ToString("F2"))), 0, MidpointRounding.ToEven)).ToString(),
                TASAIVA = "19",
                IVA = (Math.Round(Convert.ToDouble(Convert.ToDecimal(Math.Abs(invoice.tax).ToString("F2"))), 0, MidpointRounding.ToEven)).ToString(),
                MNTTOTAL = (Math.Round(Convert.ToDouble(Math.Abs(invoice.total)), 0, MidpointRounding.ToEven)).ToString(),
              
                NROLINDR="1",
                TPOMOV="D",
                GLOSADR ="GLOSA DESCUENTO",
                TPOVALOR ="%",
                VALORDR = "",
                MONTO_ESCRITO ="",
                REFER = "",
                NETO = (Math.Round(Convert.ToDouble(Convert.ToDecimal(Math.Abs(invoice.subTotal).ToString("F2"))), 0, MidpointRounding.ToEven)).ToString(),
                ESPECIFICACIONES = "",
            };
            
            return mBData;
        }
        private void SendFile(Stream fileStream, string fileName)
        {

            _logger.Info("Sending file " + fileName + " to airport interface ftp ");

            string mallFtpHost = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBHost];
            string mallFtpFolder = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBFolder];
            string mallFtpUserName = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBUsername];
            string mallFtpPassword = _settingsCoordinator.system[SettingKeys.skSystemMallInterfaceMBPassword];

            _logger.Debug("   mallFtpHost     = " + mallFtpHost);
            _logger.Debug("   mallFtpFolder   = " + mallFtpFolder);
            _logger.Debug("   mallFtpUserName = " + mallFtpUserName);
            // The password itself is never written to the log. Debug output shows eight asterisks
            // when a password is set and an empty value otherwise.
            _logger.Debug("   mallFtpPassword = " + (string.IsNullOrEmpty(mallFtpPassword) ? "" : "********"));

            try
            {
                // The elapsed time covers creating the request and copying the stream, and it is
                // logged only on success.
                var clock = Stopwatch.StartNew();
                //  Create the request
                var request = WebRequest.Create("ftp://" + mallFtpHost + @"/" + mallFtpFolder + @"/" + fileName);
                request.Credentials = new NetworkCredential(mallFtpUserName, mallFtpPassword);
                request.Method = WebRequestMethods.Ftp.UploadFile;

                //  Copy the stream
                using (var requestStream = request.GetRequestStream())
                {
                    // CopyTo reads from the stream's current position, which is why the caller
                    // rewinds it first.
                    fileStream.CopyTo(requestStream);
                    requestStream.Close();
                }
                //  Done
                _logger.Info($"File sent in {clock.ElapsedMilliseconds}ms");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error when attempting to send file..");
                // A bare throw keeps the original stack trace for the catch in processTrasactions.
                throw;
            }
        }


        /// <summary>
        /// Writes the stream into a fixed local folder under the given name. FileMode.Create
        /// overwrites any existing file of that name, and copying starts from the stream's current
        /// position.
        /// </summary>
        private void saveFile(Stream fileStream, string fileName)
        {
            using (FileStream outputFileStream =
                    new FileStream(@"C:\MagicBox\" + fileName, FileMode.Create))
            {
                fileStream.CopyTo(outputFileStream);
            }
        }
    }
}
