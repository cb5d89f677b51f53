/*
 * Certifies a sale, layaway or return as a Guatemalan electronic invoice or credit note through
 * the BriviNex FEL connector, then records the result on the invoice.
 * GenerateFiscalDocumentForInvoice loads and checks the invoice inside one unit of work. It then
 * asks CreateInvoice to map the invoice into a FacturaFEL: a header, emitter data from system
 * settings, receiver data from the customer, one taxed line per detail, and totals. Those sections
 * are fed to a RequestCertificacionFel in a fixed order and sent. The connector's reply string is
 * cut down to its embedded JSON; on success the series, number, date and UUID are written to the
 * invoice, where later credit notes read them back as their reference. Crea_ArchivoAyuda can
 * optionally append each section sent, and the raw reply, to a daily text file.
 */
using Microsoft.CSharp.RuntimeBinder;
using NLog;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Threading.Tasks;

using Galtefen.JSMS.Business.FiscalDocuments.Generating.ConfigProvider;
using Galtefen.JSMS.Business.FiscalDocuments.GeneratingServices;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.FiscalDocuments.Model.Config;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using System.Collections.Generic;
using Galtefen.JSMS.Business.FiscalDocuments.Services;
using Galtefen.JSMS.Business.Model;
using System.Linq;
using System.IO;
using System.Threading;
using System.Linq.Expressions;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Generating;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

/*Servicio de integracion con BriviNex*/
using conectorfelv2;
using Galtefen.JSMS.Business.FiscalDocuments.Providers.Guatemala.BriviNex.Interface.Objects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Galtefen.JSMS.Business.FiscalDocuments.Providers.Guatemala.BriviNex.Interface
{
    /// <summary>
    /// Acts both as the generating service and as its own config provider. Its only state is the
    /// three injected services, so each certification call works on its own unit of work and its
    /// own connector request object.
    /// </summary>
    public class GuatemalaBriviNexFiscalDocumentGeneratingService : IFiscalDocumentGeneratingService, IFiscalDocumentConfigProvider

    {
        /// <summary>
        /// Source of the unit of work in which the invoice is loaded, changed and committed.
        /// </summary>
        private IAppSession _appSession;
        /// <summary>
        /// Supplies the BriviNex credentials, the help-log switch, the resend switch and all
        /// emitter data read in CreateInvoice. Values are read at call time, so a settings change
        /// takes effect on the next invoice.
        /// </summary>
        private ISettingsCoordinator _settingsCoordinator;
        private IFiscalDocumentNumberingService _numberingService;

        public GuatemalaBriviNexFiscalDocumentGeneratingService(IAppSession appSession, ISettingsCoordinator settings, IFiscalDocumentNumberingService numberingService)
        {
            this._appSession = appSession;
            this._settingsCoordinator = settings;
            this._numberingService = numberingService;
        }

        public string Name => "BriviNex EInvoicing";



        /// <summary>
        /// No closeout is done for this provider; every call returns null, whatever location is
        /// passed.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }

        /// <summary>
        /// Returns Success only after the connector has certified the document and the unit of work
        /// has committed. Every validation failure returns an Error before anything is sent. Any
        /// exception thrown later, including the connector's rejection, becomes an Error whose text
        /// is the exception message.
        /// </summary>
        public FiscalJobResults GenerateFiscalDocumentForInvoice(FiscalDocumentGenerationRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            // Created fresh for each call and filled section by section below; a result string
            // comes back only from enviar_peticion_fel.
            RequestCertificacionFel objWebServiceSOA = new RequestCertificacionFel();

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {

                Invoice charmInvoice = null;

                try
                {
                    status.StatusText = "Procesando";
                    // Looked up by gid in this unit of work, so the flags and numbers set on it
                    // below are saved by the CommitChanges calls on the same unit of work.
                    charmInvoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == parms.InvoiceGid);


                    if (charmInvoice == null)
                    {
                        // A missing invoice is reported as an Error result rather than an
                        // exception, so nothing is logged on any invoice.
                        return FiscalJobResults.Error("No se puede encuentra la factura.");
                    }

                    if (!charmInvoice.IsReadyForFiscalDocument())
                    {
                        return FiscalJobResults.Error("La transacción no está lista para generar un documento fiscal.");
                    }

                    // An invoice that is already certified is rejected unless the resend setting
                    // is on. The setting defaults to false when absent, so resending must be
                    // switched on explicitly.
                    if (charmInvoice.FiscalDocumentGenerated && !_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemFiscalInterfaceAllowResending, false))
                    {
                        return FiscalJobResults.Error("El documento fiscal ya fue generado.");
                    }

                    if (charmInvoice.customer != null)
                    {

                        // Every customer needs an email except one whose ClientId is exactly
                        // "000000000". The comparison uses the raw ClientId, before the
                        // normalization below.
                        if ((string.IsNullOrWhiteSpace(charmInvoice.customer.email)) && (charmInvoice.customer.ClientId != "000000000"))
                        {
                            return FiscalJobResults.Error("El cliente debe proporcionar un correo electrónico");
                        }

                        // Runs after the email check, so a customer with neither email nor
                        // ClientId gets the email error first, because a null or empty ClientId
                        // differs from "000000000".
                        if (string.IsNullOrWhiteSpace(charmInvoice.customer.ClientId))
                        {
                            return FiscalJobResults.Error("El cliente no ha proporcionado su NIT");
                        }

                        // parche en caso de que consumidor final venga con las letras CF todo en mayusculas 
                        if (charmInvoice.customer.ClientId.ToUpper().Trim() == "CF")
                        {
                            // Stored as "C/F", which CreateInvoice later recognises and replaces
                            // with the default receiver ID "CF".
                            charmInvoice.customer.ClientId = "C/F";
                        }

                        // Uppercases, strips hyphens and trims; for example " 1234567-k " becomes
                        // "1234567K". The change is made on the customer object loaded in this
                        // unit of work, so it is part of what the commits below save.
                        charmInvoice.customer.ClientId = charmInvoice.customer.ClientId.ToUpper().Replace("-", "").Trim();
                    }

                    // Created before the switch so that both the success path and the catch below
                    // can record the reply or the error message on it.
                    CharmInvoiceFiscalDocument fiscalDocument = CharmInvoiceFiscalDocument.NewFiscalDocumentFromInvoice(charmInvoice);

                    try
                    {

                        FacturaFEL charmInvoiceFel;

                        // Matched on the enum name. Any other invoice type matches no case, sends
                        // nothing and goes straight to the commit and a Success result.
                        switch (charmInvoice.invoiceType.ToString())
                        {
                            case "Return":
                            case "Sale":
                            case "Layaway":
                                /*Creacion del objeto FacturaFEL para poder enviar el documento fiscal a brivinex - seccion 1*/
                                charmInvoiceFel = CreateInvoice(charmInvoice);

                                /*envio del FacturaFEL a brivinex - seccion 2*/
                                if (charmInvoiceFel != null)
                                {

                                    // Convert.ToBoolean accepts "true" or "false" in any letter
                                    // case and gives false for a null string. Any other text
                                    // throws FormatException, which ends in the outer catch as an
                                    // Error result.
                                    bool enviar_archivo_ayuda = Convert.ToBoolean(_settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexEnabledLog]);

                                    /*Su Usuario Proporcionado: $usuario	(Tipo: text) (Longitud: 8-100) (Caracteres Permitidos: A-Z a-z 0-9 _ y -)*/
                                    string pusuario = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexUsuarioCert];

                                    /*Su LLave de Certificacion Proporcionada: $llave	(Tipo: password) (Longitud: 8-255) (Caracteres Permitidos:NA)*/
                                    string pllave = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveCert];

                                    /*Su Usuario de Firma Proporcionado: emisor	(Tipo: text) (Longitud: 8-100) (Caracteres Permitidos: A-Z a-z 0-9 _ y -)*/
                                    string pusuario_firma = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexUsuarioFirma];

                                    /*Su LLave de Firma Proporcionada: LLave Firma Emisor	$llave_emisor	(Tipo: password) (Longitud: 8-100) (Caracteres Permitidos: A-Z a-z 0-9  $  -)*/
                                    string pllave_emisor = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexLlaveFirma];

                                    // With the help log off, nothing is written to disk and only
                                    // the connector calls run.
                                    if (enviar_archivo_ayuda)
                                    {
                                        /*Imprime todos los datos recibidos del objeto Factura, este imprime los datos generales, se requiere en todos los intercambios de informacion*/
                                        Crea_ArchivoAyuda("Datos_generales = CodigoMoneda|FechaHoraEmision|Tipo|Exportacion|NumeroAcceso");
                                        // The first line of each logged pair names the fields;
                                        // this second line gives their values in the same order,
                                        // separated by "|".
                                        Crea_ArchivoAyuda("Datos_generales = " + charmInvoiceFel.grales_CodigoMoneda + "|" + charmInvoiceFel.grales_FechaHoraEmision + "|" + charmInvoiceFel.grales_Tipo + "|" + charmInvoiceFel.grales_Exportacion + "|" + charmInvoiceFel.grales_NumeroAcceso);
                                    }
                                    // codigo necesario para el envio de informacion a brivinex, comenzando con datos generales
                                    objWebServiceSOA.Datos_generales(charmInvoiceFel.grales_CodigoMoneda, charmInvoiceFel.grales_FechaHoraEmision, charmInvoiceFel.grales_Tipo, charmInvoiceFel.grales_Exportacion, charmInvoiceFel.grales_NumeroAcceso, "");

                                    if (enviar_archivo_ayuda)
                                    {
                                        /*Imprime todos los datos recibidos del objeto Factura, este imprime los datos de emisor, se requiere en todos los intercambios de informacion*/
                                        Crea_ArchivoAyuda("Datos_emisor = AfiliacionIVA|CodigoEstablecimiento|CodigoPostal|CorreoEmisor|Pais|Departamento|Municipio|Direccion|NITEmisor|NombreEmisor|NombreComercial");
                                        // emi_CodigoEstablecimiento was set from an int in
                                        // CreateInvoice, so this conversion gives the same number
                                        // for the log and for the call below.
                                        Crea_ArchivoAyuda("Datos_emisor = " + charmInvoiceFel.emi_AfiliacionIVA + "|" + Convert.ToInt32(charmInvoiceFel.emi_CodigoEstablecimiento).ToString() + "|" + charmInvoiceFel.emi_CodigoPostal + "|" + charmInvoiceFel.emi_CorreoEmisor + "|" + charmInvoiceFel.emi_Pais + "|" + charmInvoiceFel.emi_Departamento + "|" + charmInvoiceFel.emi_Municipio + "|" + charmInvoiceFel.emi_Direccion + "|" + charmInvoiceFel.emi_NITEmisor + "|" + charmInvoiceFel.emi_NombreEmisor + "|" + charmInvoiceFel.emi_NombreComercial);
                                    }
                                    // codigo necesario para el envio de informacion a brivinex, continua con los datos del emisor
                                    objWebServiceSOA.Datos_emisor(charmInvoiceFel.emi_AfiliacionIVA, Convert.ToInt32(charmInvoiceFel.emi_CodigoEstablecimiento), charmInvoiceFel.emi_CodigoPostal, charmInvoiceFel.emi_CorreoEmisor, charmInvoiceFel.emi_Pais, charmInvoiceFel.emi_Departamento, charmInvoiceFel.emi_Municipio, charmInvoiceFel.emi_Direccion, charmInvoiceFel.emi_NITEmisor, charmInvoiceFel.emi_NombreEmisor, charmInvoiceFel.emi_NombreComercial);

                                    if (enviar_archivo_ayuda)
                                    {
                                        /*Imprime todos los datos recibidos del objeto Factura, este imprime los datos del receptor, necesarios por el SAT*/
                                        Crea_ArchivoAyuda("Datos_receptor = IDReceptor|NombreReceptor|CodigoPostal|CorreoReceptor|Pais|Departamento|Municipio|Direccion|TipoEspecial");
                                        // Receiver values are either CreateInvoice's defaults or
                                        // taken from the customer record; rec_Pais is always "GT"
                                        // there.
                                        Crea_ArchivoAyuda("Datos_receptor = " + charmInvoiceFel.rec_IDReceptor + "|" + charmInvoiceFel.rec_NombreReceptor + "|" + charmInvoiceFel.rec_CodigoPostal + "|" + charmInvoiceFel.rec_CorreoReceptor + "|" + charmInvoiceFel.rec_Pais + "|" + charmInvoiceFel.rec_Departamento + "|" + charmInvoiceFel.rec_Municipio + "|" + charmInvoiceFel.rec_Direccion + "|" + charmInvoiceFel.rec_TipoEspecial);
                                    }
                                    // codigo necesario para el envio de informacion a brivinex, continua con los datos del receptor
                                    objWebServiceSOA.Datos_receptor(charmInvoiceFel.rec_IDReceptor, charmInvoiceFel.rec_NombreReceptor, charmInvoiceFel.rec_CodigoPostal, charmInvoiceFel.rec_CorreoReceptor, charmInvoiceFel.rec_Pais, charmInvoiceFel.rec_Departamento, charmInvoiceFel.rec_Municipio, charmInvoiceFel.rec_Direccion, charmInvoiceFel.rec_TipoEspecial);


                                    //recorre el detalle de la factura, y la envia 
                                    foreach (FacturaFEL.DETALLE det in charmInvoiceFel.deta)
                                    {

                                        // Checked once per detail, so with logging on, each line
                                        // sent produces its own header-and-values pair.
                                        if (enviar_archivo_ayuda)
                                        {
                                            /*Imprime todos los datos recibidos del objeto Factura, este imprime el detalle de la factura*/
                                            Crea_ArchivoAyuda("Item_un_impuesto = BienOServicio|UnidadMedida|Cantidad|Descripcion|NumeroLinea|PrecioUnitario|Precio|Descuento|Total|NombreCorto1|CodigoUnidadGravable1|CantidadUnidadesGravables1|MontoGravable1|MontoImpuesto1");
                                            // det_NumeroLinea runs 1, 2, 3 and so on, in the order
                                            // of inv.details, as assigned in CreateInvoice.
                                            Crea_ArchivoAyuda("Item_un_impuesto = " + det.det_BienOServicio + "|" + det.det_UnidadMedida + "|" + det.det_Cantidad + "|" + det.det_Descripcion + "|" + det.det_NumeroLinea.ToString() + "|" + det.det_PrecioUnitario + "|" + det.det_Precio + "|" + det.det_Descuento + "|" + det.det_Total + "|" + det.det_NombreCorto1 + "|" + det.det_CodigoUnidadGravable1.ToString() + "|" + det.det_CantidadUnidadesGravables1 + "|" + det.det_MontoGravable1 + "|" + det.det_MontoImpuesto1);
                                        }
                                        // codigo necesario para el envio de informacion a brivinex, continua con los datos del detalle de la factura
                                        objWebServiceSOA.Item_un_impuesto(det.det_BienOServicio, det.det_UnidadMedida, det.det_Cantidad, det.det_Descripcion, det.det_NumeroLinea, det.det_PrecioUnitario, det.det_Precio, det.det_Descuento, det.det_Total, det.det_NombreCorto1, det.det_CodigoUnidadGravable1, det.det_CantidadUnidadesGravables1, det.det_MontoGravable1, det.det_MontoImpuesto1);
                                    }
                                    //imposto total
                                    if (enviar_archivo_ayuda)
                                    {
                                        /*Imprime todos los datos recibidos del objeto Factura, este imprime los datos del impuesto total de la factura, necesarios por el SAT*/
                                        Crea_ArchivoAyuda("Total_impuestos = NombreCorto|TotalMontoImpuesto");
                                        // Only one tax total is sent, under the short name "IVA",
                                        // matching the single tax that each line carries.
                                        Crea_ArchivoAyuda("Total_impuestos = " + charmInvoiceFel.totimp_NombreCorto + "|" + charmInvoiceFel.totimp_TotalMontoImpuesto);
                                    }
                                    // codigo necesario para el envio de informacion a brivinex, continua con los datos totales del impuesto de la factura
                                    objWebServiceSOA.total_impuestos(charmInvoiceFel.totimp_NombreCorto, charmInvoiceFel.totimp_TotalMontoImpuesto);

                                    if (enviar_archivo_ayuda)
                                    {
                                        /*Imprime todos los datos recibidos del objeto Factura, este imprime los datos pie de la factura, necesarios por el SAT*/
                                        Crea_ArchivoAyuda("Totales = GranTotal");
                                        // GranTotal is the sum of the line totals after discount,
                                        // already made positive and formatted with four decimals.
                                        Crea_ArchivoAyuda("Totales = " + charmInvoiceFel.tot_GranTotal);
                                    }
                                    // codigo necesario para el envio de informacion a brivinex,envia los datos del gran total
                                    objWebServiceSOA.Totales(charmInvoiceFel.tot_GranTotal);

                                    // Only Return documents send the Complemento_notas reference
                                    // to the original invoice built in CreateInvoice, and it goes
                                    // before Frases in that branch.
                                    if (charmInvoice.invoiceType.ToString() == "Return")
                                    {
                                        if (enviar_archivo_ayuda)
                                        {
                                            /*Imprime todos los datos recibidos del objeto Factura, este imprime los datos complemento de la factura, necesarios por el SAT*/
                                            Crea_ArchivoAyuda("Complemento_notas = IDComplemento|NombreComplemento|URIComplemento|FechaEmisionDocumentoOrigen|MotivoAjuste|NumeroAutorizacionDocumentoOrigen|RegimenAntiguo|SerieDocumentoOrigen|NumeroDocumentoOrigen");
                                            Crea_ArchivoAyuda("Complemento_notas = " + charmInvoiceFel.not_IDComplemento + "|" + charmInvoiceFel.not_NombreComplemento + "|" + charmInvoiceFel.not_URIComplemento + "|" + charmInvoiceFel.not_FechaEmisionDocumentoOrigen + "|" + charmInvoiceFel.not_MotivoAjuste + "|" + charmInvoiceFel.not_NumeroAutorizacionDocumentoOrigen + "|" + charmInvoiceFel.not_RegimenAntiguo + "|" + charmInvoiceFel.not_SerieDocumentoOrigen + "|" + charmInvoiceFel.not_NumeroDocumentoOrigen);
                                            Crea_ArchivoAyuda("Frases = frase|escenario");
                                            // fra_frase and fra_escenario hold the number 1 for
                                            // both document kinds, so both print as "1".
                                            Crea_ArchivoAyuda("Frases = " + charmInvoiceFel.fra_frase.ToString() + "|" + charmInvoiceFel.fra_escenario.ToString());
                                        }
                                        // codigo necesario para el envio de informacion a brivinex, continua con los datos del complemento de la factura
                                        objWebServiceSOA.Complemento_notas(charmInvoiceFel.not_IDComplemento, charmInvoiceFel.not_NombreComplemento, charmInvoiceFel.not_URIComplemento, charmInvoiceFel.not_FechaEmisionDocumentoOrigen, charmInvoiceFel.not_MotivoAjuste, charmInvoiceFel.not_NumeroAutorizacionDocumentoOrigen, charmInvoiceFel.not_RegimenAntiguo, charmInvoiceFel.not_SerieDocumentoOrigen, charmInvoiceFel.not_NumeroDocumentoOrigen);

                                        // Both branches send the same frase and escenario values;
                                        // the last two arguments are passed empty.
                                        objWebServiceSOA.Frases(charmInvoiceFel.fra_frase, charmInvoiceFel.fra_escenario, "", "");
                                    }
                                    else
                                    {
                                        if (enviar_archivo_ayuda)
                                        {
                                            /*Imprime todos los datos recibidos del objeto Factura, este imprime los datos pie de la factura, necesarios por el SAT*/
                                            Crea_ArchivoAyuda("Frases = frase|escenario");
                                            Crea_ArchivoAyuda("Frases = " + charmInvoiceFel.fra_frase.ToString() + "|" + charmInvoiceFel.fra_escenario.ToString());
                                        }
                                        // codigo necesario para el envio de informacion a brivinex
                                        objWebServiceSOA.Frases(charmInvoiceFel.fra_frase, charmInvoiceFel.fra_escenario, "", "");
                                    }

                                    if (enviar_archivo_ayuda)
                                    {
                                        /*Imprime todos los datos de autenticacion enviados a brivinex cuando se realiza el envio a certificar*/
                                        Crea_ArchivoAyuda("enviar_peticion_fel = USUARIO|LLAVE|IDENTIFICADOR DEL DOCUMENTO|correo copia|USUARIO|llave emisor");
                                        // Logs the arguments of the send call in order, with both
                                        // keys replaced by asterisks so no key reaches the help
                                        // file. The trailing "true" mirrors the last argument.
                                        Crea_ArchivoAyuda("enviar_peticion_fel = " + pusuario + "|****|" + charmInvoice.invoiceNumber + "|copia@facturacion.example|" + pusuario_firma + "|****|true");
                                    }
                                    // codigo necesario para consumir el webservice de brivinex y enviar a certificar el documento en brivinex
                                    string resultado_envio_factura_fel = objWebServiceSOA.enviar_peticion_fel(pusuario, pllave, charmInvoice.invoiceNumber, "copia@facturacion.example", pusuario_firma, pllave_emisor, true);

                                    // The raw reply is logged before it is parsed, so a reply that
                                    // fails to parse can still be inspected in the help file.
                                    if (enviar_archivo_ayuda)
                                    {
                                        /*imrime el valor devuelto por brivinex*/
                                        Crea_ArchivoAyuda(resultado_envio_factura_fel);
                                    }

                                    /*interpreta los datos devueltos por brivinex*/
                                    string r_parciales = resultado_envio_factura_fel.Substring(resultado_envio_factura_fel.IndexOf("detalle:\"" + "{\"") + 9);
                                    // The offset 9 on the line above is the length of the text
                                    // detalle:" so the substring starts at the opening brace of
                                    // the embedded JSON. This line drops the last remaining
                                    // character so that only the JSON object reaches the parser.
                                    r_parciales = r_parciales.Substring(0, r_parciales.Length - 1);

                                    // Parsed as dynamic, so each member read below is resolved at
                                    // run time. A value that cannot be converted to its target
                                    // field's type throws at that point, and the catches below
                                    // turn this into an Error result.
                                    dynamic json = Newtonsoft.Json.Linq.JObject.Parse(r_parciales);
                                    // Compared with true below to choose between storing the
                                    // certification and raising the connector's first error.
                                    charmInvoiceFel.res_resultado = json.resultado;
                                    charmInvoiceFel.res_fecha = json.fecha;
                                    charmInvoiceFel.res_origen = json.origen;
                                    charmInvoiceFel.res_descripcion = json.descripcion;
                                    charmInvoiceFel.res_uuid = json.uuid;
                                    charmInvoiceFel.res_serie = json.serie;
                                    charmInvoiceFel.res_numero = json.numero;
                                    // The certified XML is read into charmInvoiceFel but is not
                                    // copied onto the invoice or the fiscal document below.
                                    charmInvoiceFel.res_xml_certificado = json.xml_certificado;

                                    /*guarda los datos en base local, respuesta de la certificacion*/
                                    if (charmInvoiceFel.res_resultado == true)
                                    {
                                        // CreateInvoice reads these four values back from the
                                        // referenced invoice when a later return against this sale
                                        // is certified. The number is split on "-" into series and
                                        // number, and the date and UUID become the origin date and
                                        // the authorization.
                                        charmInvoice.FiscalDocumentGenerated = true;
                                        // For example, series "ABC" and number "123" give
                                        // "ABC-123".
                                        charmInvoice.FiscalDocumentNumber = charmInvoiceFel.res_serie + "-" + charmInvoiceFel.res_numero;
                                        charmInvoice.FiscalDocumentGenerationDate = json.fecha;
                                        charmInvoice.FiscalDocumentObjectId = json.uuid;
                                        // Runs before the commit, so whatever it changes is saved
                                        // in the same CommitChanges call.
                                        charmInvoice.CheckAndPostInvoice(false);
                                        fiscalDocument.IsPosted = true;
                                        fiscalDocument.FiscalNumber = charmInvoiceFel.res_serie + "-" + charmInvoiceFel.res_numero;
                                        // The trimmed JSON, not the full reply, is kept on the
                                        // fiscal document in both outcomes.
                                        fiscalDocument.DataReceived = r_parciales;
                                    }
                                    else
                                    {
                                        fiscalDocument.DataReceived = r_parciales;
                                        fiscalDocument.ErrorMessage = charmInvoiceFel.res_descripcion;
                                        // Takes the message of the first entry in
                                        // descripcion_errores. The catch below copies it to
                                        // ErrorMessage, replacing the res_descripcion set on the
                                        // line above, and rethrows.
                                        throw new Exception((string)json.descripcion_errores[0].mensaje_error);
                                    }
                                }
                                else
                                {
                                    throw new Exception("Error generado en la función 'CreateInvoice', consulte a su administrador de sistemas.");
                                }

                                break;
                        }


                    }
                    catch (Exception ex)
                    {
                        // Every failure inside the document-building block, including the address
                        // and reference exceptions from CreateInvoice, leaves its message on the
                        // fiscal document before reaching the outer catch.
                        fiscalDocument.ErrorMessage = ex.Message;
                        throw;
                    }


                    // Reached only when no exception was thrown: either after a certified document
                    // or for an invoice type not handled above.
                    status.StatusText = "Saving Changes";
                    uow.CommitChanges();

                    return FiscalJobResults.Success();
                }
                catch (Exception ex)
                {

                    // charmInvoice is null only when the exception came from the query itself;
                    // then nothing is logged or committed.
                    if (charmInvoice != null)
                    {
                        // The error is added to the invoice log. This commit saves it together
                        // with any other changes already made in the unit of work, such as the
                        // normalized ClientId.
                        charmInvoice.AddLogMessage(InvoiceLog.LogEntryType.letError, "Exception " + ex.Message);
                        try
                        {
                            // A failing commit here is ignored, so the original exception message
                            // is still the one returned.
                            uow.CommitChanges();
                        }
                        catch (Exception)
                        {

                        }
                    }
                    // Prefixed with "Exception: " so callers see the exception text, for example a
                    // missing customer address.
                    return FiscalJobResults.Error("Exception: " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Maps an invoice to FacturaFEL without calling the connector. It throws on missing
        /// customer address data or a missing credit-note reference, and those exceptions reach the
        /// caller's catch.
        /// </summary>
        private FacturaFEL CreateInvoice(Invoice inv)
        {
            bool boolRefund = false;
            string gtTipoFactura = "";

            // Return becomes the credit-note type "NCRE" with refund data; Sale and Layaway become
            // "FACT". Any other type leaves the type empty, although the caller only calls this
            // for those three.
            switch (inv.invoiceType.ToString())
            {

                case "Return":
                    gtTipoFactura = "NCRE";
                    boolRefund = true;
                    break;
                case "Sale":
                case "Layaway":
                    gtTipoFactura = "FACT";
                    break;
            }

            FacturaFEL charmInvoiceFel = new FacturaFEL();


            /*Datos generales, necesarios en todas las facturas*/
            charmInvoiceFel.grales_CodigoMoneda = "GTQ";
            // The Guatemala City clock time is sent without an offset, in the thread culture's
            // default pattern; the FEL connector parses it back in the same culture and labels it
            // -06:00.
            charmInvoiceFel.grales_FechaHoraEmision = Convert.ToDateTime(CurrentTimeInGuatemalaCity().ToString("yyyy-MM-ddTHH:mm:sszzz")).ToString();
            charmInvoiceFel.grales_Tipo = gtTipoFactura;
            charmInvoiceFel.grales_Exportacion = "";
            charmInvoiceFel.grales_NumeroAcceso = "";

            /*Datos de quien Emite la factura, informacion necesaria para SAT*/
            charmInvoiceFel.emi_AfiliacionIVA = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexAfiliacionIVA];
            // The setting must be numeric text; anything else throws FormatException here.
            charmInvoiceFel.emi_CodigoEstablecimiento = Convert.ToInt32(_settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCodigoEstablecimiento]);
            charmInvoiceFel.emi_CodigoPostal = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCodigoPostal];
            charmInvoiceFel.emi_CorreoEmisor = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexCorreoEmisor];
            charmInvoiceFel.emi_Pais = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexPais];
            charmInvoiceFel.emi_Departamento = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexDepartamento];
            charmInvoiceFel.emi_Municipio = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexMunicipio];
            charmInvoiceFel.emi_Direccion = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexDireccion];
            charmInvoiceFel.emi_NITEmisor = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNITEmisor];
            charmInvoiceFel.emi_NombreEmisor = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNombreEmisor];
            charmInvoiceFel.emi_NombreComercial = _settingsCoordinator.system[SettingKeys.skSystemFiscalInterfaceGuatemalaBrivinexNombreComercial];

            /*Datos del receptor, informacion necesaria para SAT*/
            string rec_direccion = "CIUDAD";
            // These defaults are what is sent for an invoice without a customer. With a customer,
            // each one is replaced only as the branches below allow.
            string rec_correoReceptor = "";
            string rec_codigo_postal = "01001";
            string rec_departamento = "GUATEMALA";
            string rec_municipio = "GUATEMALA";
            string rec_idreceptor = "CF";
            string rec_nombrereceptor = "Consumidor Final";

            // A customer without a primary address keeps the default address fields but still
            // supplies its own name, email and ID below.
            if (inv.customer != null)
            {
                if (inv.customer.primaryAddress != null)
                {

                    // Domestic addresses map the city name to the departamento field and the state
                    // name to the municipio field. Each of the four values must be non-empty, or
                    // the whole certification stops with the matching message.
                    if (!inv.customer.primaryAddress.internationalAddress)
                    {
                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.address1))
                        {
                            throw new Exception("No se ha proporcionado una dirección del cliente");
                        }

                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.zipCode))
                        {
                            throw new Exception("No se ha proporcionado un código postal del cliente");
                        }

                        // The null-conditional means a missing city object gives the same error as
                        // an empty city name.
                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.city?.name))
                        {
                            throw new Exception("No se ha proporcionado un departamento del cliente");
                        }

                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.state?.name))
                        {
                            throw new Exception("No se ha proporcionado un municipio del cliente");
                        }

                        rec_direccion = inv.customer.primaryAddress.address1;
                        // Underscores are removed from the postal code; for example "01_001"
                        // becomes "01001".
                        rec_codigo_postal = inv.customer.primaryAddress.zipCode.Replace("_", "");
                        rec_departamento = inv.customer.primaryAddress.city.name;
                        rec_municipio = inv.customer.primaryAddress.state.name;
                    }
                    else
                    {
                        // International addresses map cityInternational to departamento and
                        // province to municipio. The country name must also be present but is not
                        // sent, because rec_Pais is fixed to "GT" below.
                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.address1))
                        {
                            throw new Exception("No se ha proporcionado una dirección del cliente");
                        }

                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.zipCode))
                        {
                            throw new Exception("No se ha proporcionado un código postal del cliente");
                        }

                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.cityInternational.name))
                        {
                            throw new Exception("No se ha proporcionado un departamento del cliente");
                        }

                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.country.name))
                        {
                            throw new Exception("No se ha proporcionado un municipio del cliente");
                        }

                        if (String.IsNullOrEmpty(inv.customer.primaryAddress.province?.name))
                        {
                            throw new Exception("No se ha proporcionado un municipio del cliente");
                        }

                        rec_direccion = inv.customer.primaryAddress.address1;
                        rec_codigo_postal = inv.customer.primaryAddress.zipCode.Replace("_", "");
                        rec_departamento = inv.customer.primaryAddress.cityInternational.name;
                        rec_municipio = inv.customer.primaryAddress.province.name;
                    }

                }
                // A null email leaves the empty default; the caller has already required an email
                // for every customer but one ClientId.
                if (inv.customer.email != null)
                {
                    rec_correoReceptor = inv.customer.email;
                }
                // The company name, when present, replaces the person's full name.
                rec_nombrereceptor = inv.customer.firstName + " " + inv.customer.lastName;
                if (!String.IsNullOrEmpty(inv.customer.company))
                {
                    rec_nombrereceptor = inv.customer.company;
                }
                // Both "C/F" (as set by the caller) and "CF" keep the default receiver ID "CF";
                // any other ClientId is sent as it stands.
                if (inv.customer.ClientId.ToUpper().Trim() != "C/F" && inv.customer.ClientId.ToUpper().Trim() != "CF")
                {
                    rec_idreceptor = inv.customer.ClientId;
                }
            }

            charmInvoiceFel.rec_IDReceptor = rec_idreceptor;
            charmInvoiceFel.rec_NombreReceptor = rec_nombrereceptor;
            charmInvoiceFel.rec_CodigoPostal = rec_codigo_postal;
            charmInvoiceFel.rec_CorreoReceptor = rec_correoReceptor;
            charmInvoiceFel.rec_Pais = "GT";
            charmInvoiceFel.rec_Departamento = rec_departamento;
            charmInvoiceFel.rec_Municipio = rec_municipio;
            charmInvoiceFel.rec_Direccion = rec_direccion;
            charmInvoiceFel.rec_TipoEspecial = "";

            // The original document's series, number, issue date and authorization come either
            // from a reference typed in by hand or from the invoice that the return's lines point
            // to.
            if (boolRefund)
            {
                string[] refInvoiceNumbers = null;

                string referenceInvoiceNumber = "";
                string fecha_emision = "";
                string autorizacion_emision = "";

                // si la NC es manual entonces estan los datos en el campo RefOtherStoreInvoiceNumber el cual viene del form NC Manual
                // ORDEN 11-5498/30/9d080ebe-eeba-4afx-a99e-323c3806x483 FECHA/UUID
                if (inv.isOtherStoreReturn)
                {
                    // Expected as series-number, date and authorization joined by "/", following
                    // the example in the comment above.
                    referenceInvoiceNumber = inv.refOtherStoreInvoiceNumber;
                    string[] otherStoreFactRef = null;
                    if (String.IsNullOrEmpty(referenceInvoiceNumber))
                    {
                        throw new Exception("Si la NC es Manual debe proporcionar los datos de la venta original en el campo \"de otra tienda\"");
                    }
                    if (referenceInvoiceNumber != null)
                    {
                        otherStoreFactRef = referenceInvoiceNumber.Split('/');
                        // Exactly three parts are required. The series-number part also needs a
                        // "-", since index 1 of its split is read below.
                        if (otherStoreFactRef.Length != 3)
                        {
                            throw new Exception("La cadena referencia tiene un formato incorrecto");
                        }

                        // The date part is parsed with the thread culture and rewritten as
                        // year-month-day; text that cannot be parsed throws FormatException.
                        fecha_emision = Convert.ToDateTime(otherStoreFactRef[1]).ToString("yyyy-MM-dd");
                        refInvoiceNumbers = otherStoreFactRef[0].Split('-');
                        charmInvoiceFel.not_SerieDocumentoOrigen = refInvoiceNumbers[0];
                        charmInvoiceFel.not_NumeroDocumentoOrigen = refInvoiceNumbers[1];
                        charmInvoiceFel.not_FechaEmisionDocumentoOrigen = fecha_emision;
                        charmInvoiceFel.not_NumeroAutorizacionDocumentoOrigen = otherStoreFactRef[2];

                    }
                }
                // si no es manual, entonces la venta se hizo en una tienda de venta directa (no otra tienda)
                else
                {
                    // Each of the three lookups takes the first detail that references an earlier
                    // invoice detail, so all three read from the same original invoice. There,
                    // certification stored the series-number, the date and the UUID.
                    referenceInvoiceNumber = inv.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentNumber).FirstOrDefault();
                    fecha_emision = Convert.ToDateTime(inv.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentGenerationDate).FirstOrDefault()).ToString("yyyy-MM-dd");
                    autorizacion_emision = inv.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.FiscalDocumentObjectId).FirstOrDefault();

                    if (referenceInvoiceNumber != null)
                    {
                        // Splits the stored series-number back into its two parts; for example
                        // "ABC-123" gives "ABC" and "123".
                        refInvoiceNumbers = referenceInvoiceNumber.Split('-');
                        charmInvoiceFel.not_SerieDocumentoOrigen = refInvoiceNumbers[0];
                        charmInvoiceFel.not_NumeroDocumentoOrigen = refInvoiceNumbers[1];
                    }
                    else
                    {
                        // Raised when no line of a non-manual return references an earlier detail.
                        throw new Exception("Si la NC es Manual debe proporcionar los datos de la venta original en el campo \"de otra tienda\"");
                    }
                    if (fecha_emision != null)
                    {
                        charmInvoiceFel.not_FechaEmisionDocumentoOrigen = fecha_emision;
                    }
                    if (autorizacion_emision != null)
                    {
                        charmInvoiceFel.not_NumeroAutorizacionDocumentoOrigen = autorizacion_emision;
                    }

                }

                /*Regimen antiguo, validacion de fecha de emision de la factura*/
                if (!String.IsNullOrEmpty(fecha_emision) && Convert.ToDateTime(fecha_emision) < Convert.ToDateTime("2020-10-01"))
                {
                    // Origin documents issued before the cutoff date in the condition are marked
                    // "Antiguo"; later or empty dates send an empty value.
                    charmInvoiceFel.not_RegimenAntiguo = "Antiguo";
                }
                else
                {
                    charmInvoiceFel.not_RegimenAntiguo = "";
                }
                // Every credit note is sent with this fixed adjustment reason.
                charmInvoiceFel.not_MotivoAjuste = "Anulacion de factura";

                charmInvoiceFel.fra_frase = 1;
                charmInvoiceFel.fra_escenario = 1;
            }
            else
            {
                charmInvoiceFel.fra_frase = 1;
                charmInvoiceFel.fra_escenario = 1;
            }

            /*detalle de la venta/nota de credito*/
            List<FacturaFEL.DETALLE> detalle = new List<FacturaFEL.DETALLE>();


            // Incremented before use, so the first line is numbered 1.
            int lineNumber = 0;
            decimal IMPUESTO_TOTAL = 0;
            decimal GRAN_TOTAL = 0;
            foreach (InvoiceDetail det in inv.details)
            {
                lineNumber++;
                string style_title;

                // Titles longer than 160 characters are cut to their first 160 before the style
                // number is put in front.
                if (det.product.title.Length > 160)
                {
                    style_title = det.product.title.Substring(0, 160);
                }
                else
                {
                    style_title = det.product.title;
                }

                // Rounding to four decimals goes through text. ToString("F4") and
                // Convert.ToDecimal both use the thread culture, so the round trip keeps the
                // value, and Math.Abs sends negative amounts as positive.
                decimal det_precio = Convert.ToDecimal(Math.Abs(det.listPrice).ToString("F4"));
                decimal det_descuento = Convert.ToDecimal(Math.Abs(det.discountAmount).ToString("F4"));
                // Worked example, taking a GetTaxRate of 0.12 with list price 100, discount 10 and
                // quantity 2: unit price 100 × 0.12 + 100 = 112, total 224, discount total (10 ×
                // 0.12 + 10) × 2 = 22.4, subtotal 201.6.
                decimal det_precioUnitario = det_precio * inv.GetTaxRate() + det_precio;
                decimal det_total = Math.Abs(det_precioUnitario * (decimal)det.qty);
                decimal det_descuentoTotal = Math.Abs((det_descuento * inv.GetTaxRate() + det_descuento) * (decimal)det.qty);
                decimal det_subtotal = Math.Abs(det_total - det_descuentoTotal);
                // The taxable amount and its tax come from det.total, not from the price figures
                // above; with det.total at 180 and a rate of 0.12, the tax is 21.6.
                decimal det_montoGravable = Convert.ToDecimal(Math.Abs(det.total).ToString("F4"));
                decimal det_montoImpuesto = Math.Abs(det_montoGravable * inv.GetTaxRate());
         
                FacturaFEL.DETALLE det_unidad_impuesto = new FacturaFEL.DETALLE();
                det_unidad_impuesto.det_BienOServicio = "B";
                det_unidad_impuesto.det_UnidadMedida = "UND";
                // The quantity is sent as positive whatever its sign on the detail.
                det_unidad_impuesto.det_Cantidad = Math.Abs(det.qty).ToString();
                det_unidad_impuesto.det_Descripcion = det.product.styleNumber + ' ' + '/' + ' ' + style_title;
                det_unidad_impuesto.det_NumeroLinea = lineNumber;
                det_unidad_impuesto.det_PrecioUnitario = det_precioUnitario.ToString("F4");
                det_unidad_impuesto.det_Precio = det_total.ToString("F4");
                det_unidad_impuesto.det_Descuento = det_descuentoTotal.ToString("F4");
                det_unidad_impuesto.det_Total = det_subtotal.ToString("F4");
                det_unidad_impuesto.det_NombreCorto1 = "IVA";
                det_unidad_impuesto.det_CodigoUnidadGravable1 = 1;
                det_unidad_impuesto.det_CantidadUnidadesGravables1 = "";
                det_unidad_impuesto.det_MontoGravable1 = det_montoGravable.ToString("F4");
                det_unidad_impuesto.det_MontoImpuesto1 = det_montoImpuesto.ToString("F4");
                // The tax total sums per-line taxes on det.total, while the grand total sums the
                // tax-inclusive subtotals; the two are accumulated separately.
                IMPUESTO_TOTAL = IMPUESTO_TOTAL + det_montoImpuesto;
                GRAN_TOTAL = GRAN_TOTAL + det_subtotal;
                detalle.Add(det_unidad_impuesto);

            }
            charmInvoiceFel.deta = detalle;

            /*datos impuesto total*/
            charmInvoiceFel.totimp_NombreCorto = "IVA";
            charmInvoiceFel.totimp_TotalMontoImpuesto = IMPUESTO_TOTAL.ToString("F4");
            // Made positive again as a whole and formatted with four decimals, like every amount
            // sent.
            charmInvoiceFel.tot_GranTotal = Math.Abs(GRAN_TOTAL).ToString("F4");

            return charmInvoiceFel;

        }

        /// <summary>
        /// Receipts are not supported here, which matches GetConfig reporting that neither gift nor
        /// regular receipts can be generated.
        /// </summary>
        public FiscalJobResults GenerateReceiptForInvoice(FiscalDocumentReceiptRequestParameters parms, FiscalDocumentGenerationStatus status)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Built fresh on every call and returned without awaiting anything. It requires the
        /// invoice to be fulfilled, turns automatic generation on and declares a single destination
        /// described as "GT".
        /// </summary>
        public async Task<FiscalDocumentGenerationServiceConfig> GetConfig()
        {

            FiscalDocumentGenerationServiceConfig config = new FiscalDocumentGenerationServiceConfig();

            config.CharmInvoiceMustBeFulfilled = true;
            config.AutoGenerateFiscalDocument = true;
            config.Enabled = true;
            config.CanGenerateGiftReceipts = false;
            config.CanGenerateRegularReceipts = false;
            /*Este espacio se utiliza para programar por tiendas el envio de datos */
            config.Destinations = new FiscalDocumentGenerationDestination[]
            {
                new FiscalDocumentGenerationDestination() { Description = "GT", Gid = Guid.Empty }
            };

            return config;
        }


        static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Uses the Windows time zone ID "Central America Standard Time". Where
        /// FindSystemTimeZoneById cannot find that ID, it throws TimeZoneNotFoundException.
        /// </summary>
        public static DateTime CurrentTimeInGuatemalaCity()
        {
            DateTime utcNow = DateTime.UtcNow;
            TimeZoneInfo guatemalaTimeZone = TimeZoneInfo.FindSystemTimeZoneById("Central America Standard Time");
            return System.TimeZoneInfo.ConvertTime(utcNow, TimeZoneInfo.Utc, guatemalaTimeZone);
        }

        //funcion necesaria para crear archivos de ayuda para ver el contenido que se envia y se recibe.
        private void Crea_ArchivoAyuda(string cadena)
        {
            // The calling thread's culture is set to es-MX while the date strings are built and
            // is restored afterwards.
            System.Globalization.CultureInfo previousCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("es-MX");
            StreamWriter StrWriter;

            // obtiene la fecha actual
            string fechaActual = DateTime.Now.ToString("MM/dd/yyyy H:mm:ss");
            // Both the timestamp and the file date use the server's local clock rather than
            // CurrentTimeInGuatemalaCity, so each file covers one local calendar day, named
            // log_briviNex-MM-dd-yyyy.txt.
            string DayMonthYear = DateTime.Now.ToString("MM-dd-yyyy");
            string archivo = "log_briviNex-" + DayMonthYear;
            System.Threading.Thread.CurrentThread.CurrentCulture = previousCulture;

            /*entro su ruta var sa todos los archivos que se generen*/
            string myPath = "/briviNex_LogDeApoyo/";

            // The path begins with "/", so it resolves from the root of the current drive or file
            // system rather than from the working directory; the folder is created on first use.
            if (!Directory.Exists(myPath))
            {
                System.IO.Directory.CreateDirectory(myPath);
            }

            // A new file is started for the first entry of each day, and later entries that day
            // append to it.
            if (!System.IO.File.Exists(myPath + archivo + ".txt"))
            {
                StrWriter = new StreamWriter(myPath + archivo + ".txt");
            }
            else
            {
                StrWriter = System.IO.File.AppendText(myPath + archivo + ".txt");
            }

            // Each entry is one "timestamp = text" line, and the writer is closed after every
            // line, so no file handle stays open between calls.
            StrWriter.WriteLine(fechaActual + " = " + cadena);
            StrWriter.Close();

        }


    }
}
