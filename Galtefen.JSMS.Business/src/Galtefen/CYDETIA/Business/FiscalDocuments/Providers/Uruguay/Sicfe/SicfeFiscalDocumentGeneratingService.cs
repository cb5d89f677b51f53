/*
 * Issues Uruguayan electronic fiscal documents (CFE) for invoices. It builds a CFE object model
 * from an invoice, sends it as XML to a remote emission web service, and copies the returned
 * series, number, authorization range, expiry and QR link back onto the invoice.
 * GenerateFiscalDocumentForInvoice is the entry point: it loads and validates the invoice and
 * picks a document type code from the invoice type and class code. It then calls CreateXMLeTck to
 * build the model and Send2Sicfe to serialize and submit it. Exceptions from those steps are
 * written as log lines on the invoice and committed, and the caller gets an error result instead
 * of an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Data;
using System.Security.Cryptography;
using System.Xml.Linq;
using System.Net.Mail;
using System.Security.Cryptography.X509Certificates;
using System.Globalization;

// logging
using NLog;

// xpo
using DevExpress.Xpo;
using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Model.FiscalDocuments;

// business


using LogEntryType = Galtefen.JSMS.Business.Model.InvoiceLog.LogEntryType;
using SICFE_dev = Galtefen.JSMS.Business.SICFE_dev;
using SICFE_pro = Galtefen.JSMS.Business.SICFE_pro;


namespace Galtefen.CYDETIA.Business.FiscalDocuments.Providers.Uruguay.Sicfe
{
    /// <summary>
    /// Keeps no per-request state beyond the injected services, so each generation call opens and
    /// disposes its own unit of work.
    /// </summary>
    public class SicfeFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider
    {
        private IAppSession _appSession;
        private ISettingsCoordinator _settingsCoordinator;
        private string Correlativo { get; set; }
        private IFiscalDocumentNumberingService _numberingService;

        public SicfeFiscalDocumentGeneratingService(
            IAppSession appSession,
            ISettingsCoordinator settings,
            IFiscalDocumentNumberingService numberingService)
        {
            _appSession = appSession;
            _settingsCoordinator = settings;

            _numberingService = numberingService;
        }

        /// <summary>
        /// Static, so the logger is obtained once per class and shared by all instances.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public string Name => "Uruguay Sicfe EInvoicing";

        /// <summary>
        /// Always returns null, so this provider produces no closeout for any location.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }

        /// <summary>
        /// Runs guard checks that return error results without touching the database, then builds
        /// and sends the document, updates the invoice and commits. Any exception is caught by the
        /// outer handler, logged on the invoice and converted to an error result, so callers never
        /// see an exception from this method.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            // Declared outside the try blocks so the outer catch can log against the invoice if it
            // was loaded before the failure.
            Invoice invoice = null;

            // The unit of work is disposed on every return path, and nothing is persisted unless
            // CommitChanges is reached.
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                try
                {
                    status.StatusText = "Procesando";

                    // FirstOrDefault yields null when no invoice has this gid, which the next
                    // check turns into an error result.
                    invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);

                    if (invoice == null)
                    {
                        return FiscalJobResults.Error("No se puede encuentra la factura.");
                    }

                    if (!invoice.IsReadyForFiscalDocument())
                    {
                        return FiscalJobResults.Error("La transacción no está lista para generar un documento fiscal.");
                    }

                    // Resending is refused unless the system setting allows it; a missing setting
                    // counts as false.
                    if (invoice.FiscalDocumentGenerated && !_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending, false))
                    {
                        return FiscalJobResults.Error("El documento fiscal ya fue generado.");
                    }

                    if (invoice.customer == null)
                    {
                        return FiscalJobResults.Error("No hay ningún cliente asociado a la transacción.");
                    }

                    if (invoice.customer.customerIdDocumentType == null)
                    {
                        return FiscalJobResults.Error("El cliente debe entregar algún tipo de documento.");
                    }

                    if (string.IsNullOrWhiteSpace(invoice.customer.ClientId))
                    {
                        return FiscalJobResults.Error("El cliente no ha entregado alguna identificación.");
                    }

                    // The email is required except when ClientId is exactly the literal
                    // "000000000". The same email is later handed to Send2Sicfe as the recipient
                    // address.
                    if (string.IsNullOrWhiteSpace(invoice.customer.email) && invoice.customer.ClientId != "000000000")
                    {
                        return FiscalJobResults.Error("El cliente debe proporcionar un correo electrónico.");
                    }


                    // The fiscal document record is created before the attempt, so a failure can
                    // still record its message on it.
                    var fis = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(invoice);
                    // Saved so the inner catch can put the flag back. A failed resend of an
                    // already generated document therefore leaves the flag true, not false.
                    bool wasGenerated = invoice.FiscalDocumentGenerated;

                    try
                    {
                        // Outcome marker: 0 means no handled type and class combination matched, 1
                        // means an electronic document was sent, and 3 means a manual document
                        // with nothing sent.
                        int Tipo = 0;
                        CFE_Adenda XMLenviar = null;
                        SalidaCFE response = new SalidaCFE();
                        string emailCliente = invoice.customer != null ? invoice.customer.email : "";

                            // Switches on the enum's name as a string. Only Sale, Layaway and
                            // Return are handled; any other type leaves Tipo at 0, which throws
                            // below.
                            switch (invoice.invoiceType.ToString())
                            {
                                case "Sale":
                                case "Layaway":
                                    // A null Class gives a null code, which matches no case and
                                    // leaves Tipo at 0.
                                    switch (invoice.Class?.Code)
                                    {
                                        case "F":// e Factura
                                            XMLenviar = CreateXMLeTck(invoice, "111");
                                            response = Send2Sicfe(XMLenviar, invoice.invoiceNumber, emailCliente);
                                            Tipo = 1;
                                            break;
                                        case "T":// Ticket
                                            XMLenviar = CreateXMLeTck(invoice, "101");
                                            response = Send2Sicfe(XMLenviar, invoice.invoiceNumber, emailCliente);
                                            Tipo = 1;
                                            break;
                                        // Manual documents skip CreateXMLeTck and Send2Sicfe
                                        // entirely; the invoice is only marked as generated below.
                                        case "M":// Manual
                                            Tipo = 3;
                                            break;
                                    }
                                    break;
                                case "Return":
                                    // The credit codes 112 and 102 used here are what make
                                    // CreateXMLeTck build the reference to the original sale.
                                    switch (invoice.Class?.Code)
                                    {
                                        case "FC": // eCreditoFactura
                                            XMLenviar = CreateXMLeTck(invoice, "112");
                                            response = Send2Sicfe(XMLenviar, invoice.invoiceNumber, emailCliente);
                                            Tipo = 1;
                                            break;
                                        case "TC":// eCreditoTicket
                                            XMLenviar = CreateXMLeTck(invoice, "102");
                                            response = Send2Sicfe(XMLenviar, invoice.invoiceNumber, emailCliente);
                                            Tipo = 1;
                                            break;
                                        case "MC"://Manual Credito
                                            Tipo = 3;
                                            break;
                                    }
                                    break;
                            }

                        if (Tipo == 1)
                        {
                            invoice.FiscalDocumentGenerated = true;
                            // Reads IdCFE and datosCAE from the response, which Send2Sicfe fills
                            // only when the service returns them. Example: Serie "A " and Numero
                            // 123 give "A-123".
                            invoice.FiscalDocumentNumber = response.IdCFE.Serie.Trim() + "-" + response.IdCFE.Numero;
                            invoice.FiscalDocumentGenerationDate = DateTime.Now;
                            //Id Autorizacion
                            invoice.FiscalDocumentObjectId = response.datosCAE.nauto.ToString();
                            //Serie
                            invoice.FiscalDocumentBarCodeData = "Serie " + response.IdCFE.Serie.Trim() + " del " + response.datosCAE.dnro + " al " + response.datosCAE.hnro;
                            //Fecha Vencimiento
                            invoice.FiscalDocumentNumberConcatenated = response.datosCAE.fvto.ToString();
                            //Codigo QR
                            invoice.QrCodeData = response.LinkQR;
                            invoice.CheckAndPostInvoice(false);

                            fis.IsPosted = true;
                            // Uses the same "Serie-Numero" format as the invoice's
                            // FiscalDocumentNumber, and keeps the XML returned by the service.
                            fis.FiscalNumber = response.IdCFE.Serie.Trim() + "-" + response.IdCFE.Numero;
                            fis.DataReceived = response.xml;
                        }
                        else if (Tipo == 3)
                        {
                            // Manual documents are posted and flagged as manual, but no fiscal
                            // number, authorization or QR data is set on either object.
                            fis.IsPosted = true;
                            fis.IsManual = true;

                            invoice.FiscalDocumentGenerated = true;
                            invoice.CheckAndPostInvoice(false);
                        }
                        else
                        {
                            // Reached when Tipo is still 0, meaning an unhandled invoice type or
                            // class code. The inner catch records the message and the outer catch
                            // logs it.
                            throw new Exception("Ocurrio un problema al generar la factura.");
                        }
                    }
                    catch (Exception exc)
                    {
                        // Records the failure on the fiscal document and restores the generated
                        // flag, then rethrows so the outer handler logs and commits.
                        fis.ErrorMessage = exc.Message;
                        invoice.FiscalDocumentGenerated = wasGenerated;
                        throw;
                    }

                    status.StatusText = "Saving Changes";
                    // The only commit on the success path. It runs after both the invoice and the
                    // fiscal document have been updated.
                    uow.CommitChanges();
                    return FiscalJobResults.Success();
                }
                catch (Exception exc)
                {
                    // invoice is null only if the lookup itself threw. In that case there is
                    // nothing to log to, and only the error result is returned.
                    if (invoice != null)
                    {
                        // Each line of the message becomes its own entry. A service error "Código:
                        // 5\n\nText" becomes three entries, one of them "Exception " with an empty
                        // remainder from the blank line.
                        foreach (string line in exc.Message.Split('\n'))
                        {
                            invoice.AddLogMessage(LogEntryType.letError, $"Exception {line}");
                        }
                        try
                        {
                            // Commits the log entries together with any other pending changes in
                            // the unit of work. A failure here is swallowed so the original error
                            // is the one returned.
                            uow.CommitChanges();
                        }
                        catch (Exception)
                        {
                            // ignore
                        }
                    }
                    return FiscalJobResults.Error("Exception: " + exc.Message);
                }
            }
        }

        /// <summary>
        /// Builds the in-memory CFE for any of the four type codes from the invoice: header (IdDoc,
        /// issuer from settings, receiver from customer), one detail line per invoice detail, a
        /// reference for credit types, and totals. It does no I/O beyond reading settings and
        /// throws with a user-facing Spanish message on any missing data.
        /// </summary>
        public CFE_Adenda CreateXMLeTck(Invoice inv, String tipoCFE)
        {
            // C A B E Z A D O

            string[] NroCFE = inv.invoiceNumber.Split('-');

            // invoiceNumber must contain exactly one hyphen. "T01-000034" gives Serie "T01" and
            // Nro "000034"; "T01000034" or "A-B-C" throws.
            if (NroCFE.Count() != 2)
            {
                throw new Exception("La transacción no ha tomado el número y folio correcto.");
            }

            // The emission date uses Montevideo time, not the server's local zone, so it does not
            // depend on where the server runs.
            IdDoc eTck_IdDoc = new IdDoc
            {
                TipoCFE = tipoCFE,
                Serie = NroCFE[0],
                Nro = NroCFE[1],
                FchEmis = CurrentTimeInUruguayCity().ToString("yyyy-MM-dd"),
                FmaPago = "1" // '1' para contado, y '2' para fecha cierta
            };

            

            // Issuer data comes entirely from system settings and is not validated here.
            Emisor eTck_Emisor = new Emisor
            {
                RUCEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeRUCEmisor),
                RznSoc = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeRznSoc),
                NomComercial = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeNomComercial),
                Telefono = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTelefono),
                CorreoEmisor = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCorreoEmisor),
                EmiSucursal = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeEmiSucursal),
                CdgDGISucur = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCdgDGISucur),
                DomFiscal = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeDomFiscal),
                Ciudad = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCiudad),
                Departamento = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeDepartamento)
            };
            
            // R E C E P T O R

            Receptor eTck_Receptor = null;
            string dirRecepCliente = "";
            string CiudadRecepCliente = "";
            string DeptoRecepCliente = "";
            string ZipRecepCliente = "";
            string nameRecepCliente = "";
            // These defaults never reach the Receptor: a customer without a primary address
            // throws, and the address path overwrites every one of them.
            string countryCode = "99";

            if (inv.customer != null)
            {
                if (inv.customer.primaryAddress != null)
                {
                    // The address must be flagged international; the city and department are then
                    // taken from cityInternational and province rather than other address fields.
                    if (!inv.customer.primaryAddress.internationalAddress)
                    {
                        throw new Exception("La dirección debe ser marcada como \"internacional\"");
                    }

                    if (String.IsNullOrEmpty(inv.customer.primaryAddress.address1))
                    {
                        throw new Exception("No se ha proporcionado una dirección del cliente");
                    }

                    if (String.IsNullOrEmpty(inv.customer.primaryAddress.zipCode))
                    {
                        throw new Exception("No se ha proporcionado un código postal del cliente");
                    }

                    if (String.IsNullOrEmpty(inv.customer.primaryAddress.country.FiscalCode))
                    {
                        throw new Exception("No se ha proporcionado el país del cliente");
                    }

                    if (inv.customer.primaryAddress.cityInternational == null)
                    {
                        throw new Exception("No se ha proporcionado la ciudad del cliente (campo ciudad)");
                    }

                    if (inv.customer.primaryAddress.province == null)
                    {
                        throw new Exception("No se ha proporcionado el dpto del cliente (campo provincia)");
                    }

                    dirRecepCliente = inv.customer.primaryAddress.address1;
                    // Underscores are stripped from the zip code, so "11_00_" becomes "1100".
                    ZipRecepCliente = inv.customer.primaryAddress.zipCode.Replace("_", "");
                    countryCode = inv.customer.primaryAddress.country.FiscalCode;
                    CiudadRecepCliente = inv.customer.primaryAddress.cityInternational.name;
                    DeptoRecepCliente = inv.customer.primaryAddress.province.name;
                }
                else
                {
                    throw new Exception("Se debe proporcionar una dirección del cliente para continuar");
                }

                // A non-empty company name replaces the person's name. First name "A" and last
                // name "B" give "A B" unless company is set.
                nameRecepCliente = inv.customer.firstName + " " + inv.customer.lastName;
                if (!string.IsNullOrEmpty(inv.customer.company))
                {
                    nameRecepCliente = inv.customer.company;
                }

                eTck_Receptor = new Receptor
                {
                    TipoDocRecep = inv.customer.customerIdDocumentType.FiscalCode,
                    CodPaisRecep = countryCode,
                    RznSocRecep = nameRecepCliente,
                    DirRecep = dirRecepCliente,
                    CiudadRecep = CiudadRecepCliente,
                    DeptoRecep = DeptoRecepCliente,
                    CP = ZipRecepCliente
                };

                // The customer's document type fiscal code picks the field: codes "1", "2" and "3"
                // put ClientId in DocRecep, and every other code puts it in DocRecepExt.
                if (eTck_Receptor.TipoDocRecep == "1" || eTck_Receptor.TipoDocRecep == "2" || eTck_Receptor.TipoDocRecep == "3")
                {
                    eTck_Receptor.DocRecep = inv.customer.ClientId;
                }
                else
                {
                    eTck_Receptor.DocRecepExt = inv.customer.ClientId;
                }

            }
            else
            {
                throw new Exception("No se encuentra la información del cliente");
            }
           
            // I T E M    D E S C R I P C I O N //
            List<Item> objCollDetail = new List<Item>();
            // One-based line counter. Its final value also becomes CantLinDet in the totals.
            int NroItem = 0;
            foreach (InvoiceDetail invDetail in inv.details)
            {
                string nameItem;

                // existe un error en el KIOSKO
                // ya que por ejemplo en un articulo existen 20 caracteres antes de llegar
                // al signo (-) y para el PoS existen mas de 100 caracteres en el nombre
                // del artiulo, al concatenarce se supera el limite de 100 establecido
                // por el standard.
                if (invDetail.GiftCertificateNumber != null)
                {
                    // Gift card lines are named from the certificate number instead of the product
                    // title.
                    nameItem = "Gift Card: " + invDetail.GiftCertificateNumber;
                }
                else
                {
                    // Example: a 95-character title keeps its first 80 characters.
                    if (invDetail.product.title.Length > 80)
                    {
                        nameItem = invDetail.product.title.Substring(0, 80);
                    }
                    else
                    {
                        nameItem = invDetail.product.title;
                    }
                }

                // Absolute values make return lines positive, and invariant culture forces a dot
                // separator, so -12.5 becomes "12.50".
                string MontoIt = Math.Abs(invDetail.total).ToString("F2", CultureInfo.InvariantCulture);
                string Precio = Math.Abs(invDetail.listPrice).ToString("F2", CultureInfo.InvariantCulture);
                // The discount is the per-unit discount times quantity: 1.50 × -2 = -3.00, sent as
                // "3.00".
                string descuento = Math.Abs(invDetail.discountAmount * invDetail.qty).ToString("F2", CultureInfo.InvariantCulture);

                Decimal priceTemp = Math.Abs(invDetail.price);

                String iIndex = "3";
                // After Math.Abs this is true only for a zero price. Such lines get IndFact "5"
                // and all amounts zeroed, while other lines get "3".
                if (priceTemp <= 0)
                {
                    iIndex = "5";
                    MontoIt = "0.00";
                    Precio = "0.00";
                    descuento = "0.00";
                }

                NroItem++;

                Item objDetail = new Item
                {
                    NroLinDet = NroItem.ToString(),
                    IndFact = iIndex,
                    NomItem = nameItem,
                    Cantidad = Math.Abs(invDetail.qty).ToString(),
                    UniMed = "PZ",
                    PrecioUnitario = Precio,
                    DescuentoMonto = descuento,
                    MontoItem = MontoIt,
                };


                objCollDetail.Add(objDetail);
            }
            Detalle eTck_Detalle = new Detalle
            {
                Item = objCollDetail
            };

            Referencia eTck_Ref;

            // Caso de nota de crédito, llenar la referencia, comprobar si inv.isOtherStoreReturn = 1 es que es nota de crédito de otra venta 
            if ((tipoCFE == "102") || (tipoCFE == "112"))
            {
                // For credit types, NroExterno ends up holding the referenced document's series
                // and number.
                String[] NroExterno = null;
                String FiscalDocumentNr = "";
                if (inv.isOtherStoreReturn == false)
                {
                    // Takes the fiscal number of the invoice behind the first detail that
                    // references an original detail. Example: "A-123" splits into "A" and "123".
                    FiscalDocumentNr = inv.details
                        .Where(dets => dets.refInvoiceDetail != null)
                        .Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentNumber)
                        .FirstOrDefault();

                    if (FiscalDocumentNr != null)
                    {
                        NroExterno = FiscalDocumentNr.Split('-');
                    }
                    else
                    {
                        throw new Exception("Debe seleccionar la venta original a la que se hace referencia. Puede activar el cuadro 'es de otra tienda'");
                    }
                }
                else
                {
                    // For returns from another store, the user-typed number is used and must split
                    // into exactly two parts on the hyphen.
                    FiscalDocumentNr = inv.refOtherStoreInvoiceNumber;
                    if (FiscalDocumentNr != null)
                    {
                        NroExterno = FiscalDocumentNr.Split('-');

                        if (NroExterno.Length != 2)
                        {
                            throw new Exception("El formato ingresado es inválido.\nUtilice esto como ejemplo: TXX-000001\n\nOjo! nótese el guión medio");
                        }
                    }
                    else
                    {
                        throw new Exception("Debe seleccionar la venta original a la que se hace referencia.");
                    }
                }
                // Each credit document carries a single reference line, so NroLinRef is always
                // "1".
                eTck_Ref = new Referencia();
                if (tipoCFE == "102")
                {
                    // Caso de nota de crédito eTcket 102, llenar NroCFERef del campo NroExterno => TXX-000034 (34)
                    // Ahora solo llena el 101 porque las notas de crédito siempre son contra tickets de venta 101 o factura 111
                    // Caso de nota de crédito eTcket 102 o eFact 112, llenar TpoDocRef del campo NroExterno TXX-000034 (34) => "101" o 111
                    eTck_Ref.Serie = NroExterno[0];
                    eTck_Ref.NroCFERef = NroExterno[1];                    
                    eTck_Ref.NroLinRef = "1";
                    eTck_Ref.TpoDocRef = "101";
                }
                else if (tipoCFE == "112")
                {
                    eTck_Ref.Serie = NroExterno[0];
                    eTck_Ref.NroCFERef = NroExterno[1];
                    eTck_Ref.NroLinRef = "1";
                    eTck_Ref.TpoDocRef = "111";
                }
            }
            else
            {
                // NO se necesita referencia
                eTck_Ref = null;
            }


            // Totales
            Totales eTck_Totales = new Totales
            {
                TpoMoneda = "UYU",

                // No se usa - Monto Total sin Iva Basica, se envía como '0.00'
                MntNoGrv = "0.00",

                // Monto por Exportaciones y Asimiladas y por Operaciones de PF
                // No se usa - Monto Total sin Iva Basica, se envía como '0.00'
                MntExpoyAsim = "0.00",

                // No se usa - Monto Total de Impuesto Percibido, se envía como '0.00'
                MntImpuestoPerc = "0.00",

                // No se usa - Monto Total de IVA en suspenso, se envía como '0.00'
                MntIVaenSusp = "0.00",

                // Monto noNegativo con 2 decimales.Monto Total Neto de Impuestos a la Tasa Mínima, se envía como '0.00'
                MntNetoIvaTasaMin = "0.00",

                // Monto noNegativo con 2 decimales.Monto Total Neto de Impuesto a la Tasa Básica
                MntNetoIVATasaBasica = Math.Abs(inv.subTotal).ToString("F2", CultureInfo.InvariantCulture),

                // No se usa - Monto Neto Total de Otras Tasas
                MntNetoIVAOtra = "0.00",

                // No se usa - Tasa mínima
                IVATasaMin = "10.00",

                // noNegativo con 2 decimales.Tasa básica
                IVATasaBasica = Math.Abs((inv.GetTaxRate()*100)).ToString("F2", CultureInfo.InvariantCulture),

                // No se usa - Monto Total de Impuesto a la Tasa Mínima
                MntIVATasaMin = "0.00",

                // noNegativo con 2 decimales.Monto Total de Impuesto a la Tasa Básica
                MntIVATasaBasica = Math.Abs(inv.tax).ToString("F2", CultureInfo.InvariantCulture),

                // No se usa - Monto Total de Otras Tasas
                MntIVAOtra = "0.00",

                // noNegativo con 2 decimales.Monto Total de la Operación
                MntTotal = Math.Abs(inv.total).ToString("F2", CultureInfo.InvariantCulture),

                // No se usa - Monto Total Retenido
                MntTotRetenido = "0.00",

                // noNegativo y máximo 99. Cantidad de Líneas del Detalle
                CantLinDet = NroItem.ToString(),

                // No se usa - Monto a pagar en las operaciones de no facturables: se envía '0.00'
                MontoNF = "0.00",

                // Monto a pagar en las operaciones de facturables
                MntPagar = Math.Abs(inv.total).ToString("F2", CultureInfo.InvariantCulture)

            };


            // The totals report absolute amounts, like the detail lines. MntNetoIVATasaBasica
            // comes from subTotal and the basic rate from GetTaxRate × 100, so 0.22 gives "22.00".
            // MntTotal and MntPagar both come from the invoice total.
            Encabezado eTck_Encabezado = new Encabezado
            {
                IdDoc = eTck_IdDoc,
                Emisor = eTck_Emisor,
                Receptor = eTck_Receptor,
                Totales = eTck_Totales
            };

            // The same ETck container holds the document for invoices and tickets alike;
            // Send2Sicfe picks the XML element name from TipoCFE.
            ETck eTck_ETck = new ETck
            {
                Encabezado = eTck_Encabezado,
                Detalle = eTck_Detalle,
                Referencia = eTck_Ref
            };

            CFE eTck_CFE = new CFE
            {
                Version = "1.0",
                ETck = eTck_ETck
            };

            // No addendum is ever attached.
            CFE_Adenda CFE_final = new CFE_Adenda
            {
                CFE = eTck_CFE,
                Adenda = null
            };

            return CFE_final;
        }
        /// <summary>
        /// Serializes the model to XML and submits it with the credentials of the configured
        /// environment. It maps the client's response into a SalidaCFE, so the caller does not
        /// depend on which generated client was used. A nonzero response code becomes an exception.
        /// </summary>
        public SalidaCFE Send2Sicfe(CFE_Adenda invData, string invoiceNumber, string correoRecep)
        {

            XDocument xmlA_Enviar = new XDocument();
            eTck_xml XMLnew = new eTck_xml();

            // Type codes 101 and 102 serialize as "eTck" and 111 and 112 as "eFact". Any other
            // code leaves the empty XDocument created above.
            if ((invData.CFE.ETck.Encabezado.IdDoc.TipoCFE == "101") || (invData.CFE.ETck.Encabezado.IdDoc.TipoCFE == "102"))
            {
                // eTcket
                xmlA_Enviar = XMLnew.CreateeTck(invData, "eTck");
            }
            else if ((invData.CFE.ETck.Encabezado.IdDoc.TipoCFE == "111") || (invData.CFE.ETck.Encabezado.IdDoc.TipoCFE == "112"))
            {
                xmlA_Enviar = XMLnew.CreateeTck(invData, "eFact");
            }

            SalidaCFE RespuestaSicfe = new SalidaCFE();

            try
            {
                // Creo el objeto de Servicio para llamar a la clase del web service
                string ambienteSicfe = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeAmbiente);
                // Only the exact values "pruebas" and "produccion" make a call. Any other value
                // returns the empty SalidaCFE created above.
                if (ambienteSicfe == "pruebas")
                {
                    string sicfeUser = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeUsuario_Pruebas);
                    string sicfeContra = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeContrasena_Pruebas);
                    string sicfeTenant = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTenant_Pruebas);

                    // The branch identifier is the same EmiSucursal setting used for the issuer in
                    // CreateXMLeTck.
                    string sDGISUC = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeEmiSucursal);

                    SICFE_dev.BasicHttpBinding_ISICFEEmisor servicioSicfe = new SICFE_dev.BasicHttpBinding_ISICFEEmisor();
                    servicioSicfe.Timeout = 60000;
                    // The serialized XML is sent as text along with the invoice number; the
                    // remaining literal arguments are fixed for every call.
                    SICFE_pro.SICFERespuestaEnvioCFE RespuestaSicfe_dev = servicioSicfe.EnvioCFE(sicfeUser, sicfeContra, sicfeTenant, sDGISUC, xmlA_Enviar.ToString(), invoiceNumber, "", true, true, 30, true, 0, false, "", "", true, true, false, false, "");

                    // The message format "Código: N\n\nDescripción" is split into separate log
                    // lines by GenerateFiscalDocumentForInvoice.
                    if (RespuestaSicfe_dev.Codigo != 0)
                    {
                        throw new Exception("Código: " + RespuestaSicfe_dev.Codigo + "\n\n" + RespuestaSicfe_dev.Descripcion);
                    }

                    RespuestaSicfe.EsReceptorElectronico = RespuestaSicfe_dev.EsReceptorElectronico;

                    // IdCFE and datosCAE are copied only when present, so a successful response
                    // without them leaves those fields null in the result.
                    if (!(RespuestaSicfe_dev.IdCFE == null))
                    {
                        SalidaCFE.idCFE idCFE_temp = new SalidaCFE.idCFE
                        {
                            Numero = RespuestaSicfe_dev.IdCFE.Numero,
                            Serie = RespuestaSicfe_dev.IdCFE.Serie,
                            Tipo = RespuestaSicfe_dev.IdCFE.Tipo,
                            observado = RespuestaSicfe_dev.IdCFE.observado,
                            rucemisor = RespuestaSicfe_dev.IdCFE.rucemisor,
                        };
                        RespuestaSicfe.IdCFE = idCFE_temp;
                    }

                    RespuestaSicfe.ImagenQR = RespuestaSicfe_dev.ImagenQR;
                    RespuestaSicfe.LinkQR = RespuestaSicfe_dev.LinkQR;

                    if (!(RespuestaSicfe_dev.datosCAE == null))
                    {
                        SalidaCFE.DatosCAE RespuestadatosCAEeTck = new SalidaCFE.DatosCAE
                        {
                            dnro = RespuestaSicfe_dev.datosCAE.dnro,
                            fvto = RespuestaSicfe_dev.datosCAE.fvto,
                            hnro = RespuestaSicfe_dev.datosCAE.hnro,
                            nauto = RespuestaSicfe_dev.datosCAE.nauto
                        };
                        RespuestaSicfe.datosCAE = RespuestadatosCAEeTck;
                    }

                    RespuestaSicfe.hash = RespuestaSicfe_dev.hash;
                    RespuestaSicfe.xml = RespuestaSicfe_dev.xml;
                }
                else if (ambienteSicfe == "produccion")
                {
                    // Mirrors the test branch exactly, but uses the production credentials and the
                    // production client.
                    string sicfeUser = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeUsuario_Prod);
                    string sicfeContra = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeContrasena_Prod);
                    string sicfeTenant = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTenant_Prod);

                    string iDGISUC = _settingsCoordinator.system.getSettingAsString(SettingKeys.skSystemFiscalInterfaceUruguaySicfeEmiSucursal);

                    SICFE_pro.BasicHttpBinding_ISICFEEmisor servicioSicfe = new SICFE_pro.BasicHttpBinding_ISICFEEmisor();
                    servicioSicfe.Timeout = 60000;
                    SICFE_pro.SICFERespuestaEnvioCFE RespuestaSicfe_pro = servicioSicfe.EnvioCFE(sicfeUser, sicfeContra, sicfeTenant, iDGISUC, xmlA_Enviar.ToString(), invoiceNumber, "", true, true, 30, true, 0, false, "", "", true, true, false, false, "");

                    if (RespuestaSicfe_pro.Codigo != 0)
                    {
                        throw new Exception("Código: " + RespuestaSicfe_pro.Codigo + "\n\n" + RespuestaSicfe_pro.Descripcion);
                    }

                    RespuestaSicfe.EsReceptorElectronico = RespuestaSicfe_pro.EsReceptorElectronico;

                    if (!(RespuestaSicfe_pro.IdCFE == null))
                    {
                        SalidaCFE.idCFE idCFE_temp = new SalidaCFE.idCFE
                        {
                            Numero = RespuestaSicfe_pro.IdCFE.Numero,
                            Serie = RespuestaSicfe_pro.IdCFE.Serie,
                            Tipo = RespuestaSicfe_pro.IdCFE.Tipo,
                            observado = RespuestaSicfe_pro.IdCFE.observado,
                            rucemisor = RespuestaSicfe_pro.IdCFE.rucemisor,
                        };
                        RespuestaSicfe.IdCFE = idCFE_temp;
                    }

                    RespuestaSicfe.ImagenQR = RespuestaSicfe_pro.ImagenQR;
                    RespuestaSicfe.LinkQR = RespuestaSicfe_pro.LinkQR;

                    if (!(RespuestaSicfe_pro.datosCAE == null))
                    {
                        SalidaCFE.DatosCAE RespuestadatosCAEeTck = new SalidaCFE.DatosCAE
                        {
                            dnro = RespuestaSicfe_pro.datosCAE.dnro,
                            fvto = RespuestaSicfe_pro.datosCAE.fvto,
                            hnro = RespuestaSicfe_pro.datosCAE.hnro,
                            nauto = RespuestaSicfe_pro.datosCAE.nauto
                        };
                        RespuestaSicfe.datosCAE = RespuestadatosCAEeTck;
                    }

                    RespuestaSicfe.hash = RespuestaSicfe_pro.hash;
                    RespuestaSicfe.xml = RespuestaSicfe_pro.xml;
                }
            }
            catch (Exception exc)
            {
                // Only the message is kept. The caller logs and returns nothing but Message.
                throw new Exception(exc.Message);
            }
            return RespuestaSicfe;
        }

        /// <summary>
        /// Receipts are not supported, which matches the receipt flags set to false in GetConfig.
        /// </summary>
        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Contains no await, so it completes synchronously and returns an already finished task.
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {
            FiscalDocumentGenerationServiceConfig ret = new FiscalDocumentGenerationServiceConfig();

            // The provider is enabled, generates fiscal documents automatically, offers neither
            // gift nor regular receipts, and exposes a single destination described as "UY".
            ret.CharmInvoiceMustBeFulfilled = true;
            ret.AutoGenerateFiscalDocument = true;
            ret.Enabled = true;
            ret.CanGenerateGiftReceipts = false;
            ret.CanGenerateRegularReceipts = false;
            ret.Destinations = new FiscalDocumentGenerationDestination[]
            {
                    new FiscalDocumentGenerationDestination() { Description = "UY", Gid = Guid.Empty }
            };
            return ret;
        }

        /// <summary>
        /// "Montevideo Standard Time" is a Windows zone id. FindSystemTimeZoneById throws
        /// TimeZoneNotFoundException where that id is unknown, which makes CreateXMLeTck fail.
        /// </summary>
        public static DateTime CurrentTimeInUruguayCity()
        {
            DateTime utcTimeNow = DateTime.UtcNow;
            TimeZoneInfo montevideoZone = TimeZoneInfo.FindSystemTimeZoneById("Montevideo Standard Time");
            return TimeZoneInfo.ConvertTime(utcTimeNow, TimeZoneInfo.Utc, montevideoZone);
        }

    }
}
