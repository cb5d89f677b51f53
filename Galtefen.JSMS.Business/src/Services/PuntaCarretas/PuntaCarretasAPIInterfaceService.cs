/*
 * Builds mall sales declarations from invoices, sends them to a SOAP web service, then logs each
 * reply and marks the invoices as reported. A caller enters through ScheduleInvoice for one
 * invoice or through ScheduleInvoices for a date range. Range results pass through ManageInvoices,
 * which cuts them into batches of up to 100 for SendInvoices. SendInvoices maps each invoice with
 * ToentradaWsDeclaVtas, which reads the fiscal document, payments and phone number through the
 * repository, each in its own short unit of work. The reply array is paired with the sent invoices
 * by position in ToBitacora and saved through the repository in one commit.
 */
using DevExpress.Xpo;
using Newtonsoft.Json;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.PuntaCarretasWebService;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using static Galtefen.JSMS.Business.Model.Invoice;

namespace Galtefen.JSMS.Business.Services.PuntaCarretas
{
    /// <summary>
    /// Interface con web service de punta carretas
    /// </summary>
    public class PuntaCarretasAPIInterfaceService
    {
        private readonly IAppSession _appSession;
        private readonly ISettingsCoordinator _settingsCoordinator;
        /// <summary>
        /// Every data read and the final save go through this repository, each time with a unit of
        /// work begun from _appSession.
        /// </summary>
        private readonly IPuntaCarrestasInterfaceRepository _repository;
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="appSession"></param>
        /// <param name="settingsCoordinator"></param>
        /// <param name="repository"></param>
        public PuntaCarretasAPIInterfaceService(IAppSession appSession, ISettingsCoordinator settingsCoordinator, IPuntaCarrestasInterfaceRepository repository)
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
            _repository = repository;
        }

        /// <summary>
        /// Send invoice id
        /// </summary>
        /// <param name="id"></param>
        public void ScheduleInvoice(int id)
        {
            // Sends the one invoice directly, skipping the date, state, reported-flag filters and
            // batching that range runs apply.
            List<Invoice> invoices = new List<Invoice>();
            invoices.Add(GetInvoiceById(id));
            SendInvoices(invoices);
        }

        /// <summary>
        /// Procesa cuando se envia un rango de fecha para enviar.
        /// </summary>
        /// <param name="timeini"></param>
        /// <param name="timefin"></param>
        public void ScheduleInvoices(DateTime timeini, DateTime timefin)
        {
            // Range results go through batching before anything is sent.
            ManageInvoices(GetInvoicesByDate(timeini, timefin));
        }

        /// <summary>
        /// Obtener tiempo de ini y fin
        /// </summary>
        /// <param name="timeini"></param>
        public virtual void ScheduleInvoices(DateTime timeini)
        {
            (DateTime _ini, DateTime _fin) = GetTimeEnds(timeini);
            Logger.Trace("wsPC Ini: {0} Ends: {1}", _ini, _fin);
            ManageInvoices(GetInvoicesByDate(_ini, _fin));
        }

        /// <summary>
        /// Obtener el rango de tiempo.
        /// </summary>
        /// <param name="timeini"></param>
        /// <returns></returns>
        public virtual (DateTime timeini, DateTime timeend) GetTimeEnds(DateTime timeini)
        {
            // The window runs from three days before timeini up to timeini itself. A run at noon
            // covers from noon three days earlier to that noon, so invoices missed by earlier runs
            // are picked up again while they stay unreported.
            int days_before = 3;
            DateTime _ini = timeini.AddDays(-days_before);
            DateTime _fin = timeini;
            return (_ini, _fin);
        }

        /// <summary>
        /// Prepara y administra el envio de datos en bloques de 100
        /// </summary>
        /// <param name="invoices"></param>
        protected virtual void ManageInvoices(IEnumerable<Invoice> invoices)
        {
            if (invoices == null || invoices.Count() <= 0)
            {
                return;
            }
            List<Invoice> sendInvoices = new List<Invoice>();
            foreach (Invoice item in invoices)
            {
                sendInvoices.Add(item);
                // Flushes each full batch of 100 and starts a new list; 250 invoices go out as
                // 100, 100 and 50.
                if (sendInvoices.Count == 100)
                {
                    SendInvoices(sendInvoices);
                    sendInvoices = new List<Invoice>();
                }
            }
            // Sends the remainder, which never exceeds 100 because the list is reset whenever it
            // reaches that size.
            if (sendInvoices.Count > 0 && sendInvoices.Count <= 100)
            {
                SendInvoices(sendInvoices);
            }
        }

        /// <summary>
        /// Envio del lote al webservice de punta carretas
        /// </summary>
        /// <param name="invoices"></param>
        protected virtual void SendInvoices(IEnumerable<Invoice> invoices)
        {
            // When the interface is disabled by setting, nothing is sent or marked, so the
            // invoices stay unreported for later runs.
            if (!_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemPuntaCarretasUruguayHabilitado, false))
            {
                return;
            }
            // The endpoint address and user name credentials are read from system settings on each
            // call.
            wsDeclaVtasPortTypeClient srv = new wsDeclaVtasPortTypeClient();            
            srv.Endpoint.Address = new EndpointAddress(_settingsCoordinator.system[SettingKeys.skSystemPuntaCarretasUruguayURL]);
            srv.ClientCredentials.UserName.UserName = _settingsCoordinator.system[SettingKeys.skSystemPuntaCarretasUruguayUsuariows];
            srv.ClientCredentials.UserName.Password = _settingsCoordinator.system[SettingKeys.skSystemPuntaCarretasUruguayPassws];
            List<entradaWsDeclaVtas> tosend = new List<entradaWsDeclaVtas>();
            List<Invoice> processed = new List<Invoice>();
            Logger.Trace("wsPC Total Invoices: {0} ", invoices != null ? invoices.Count() : 0);
            if (invoices != null && invoices.Count() > 0)
            {
                foreach (var invoice in invoices)
                {
                    // An invoice that fails to map is logged and left out of both lists. This
                    // keeps tosend and processed at the same length and order, which ToBitacora
                    // depends on, and the invoice stays unreported.
                    try
                    {
                        tosend.Add(ToentradaWsDeclaVtas(invoice));
                        processed.Add(invoice);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("wsPC Parse Error: {0}-{1}", invoice.id, ex.Message);
                    }
                }
                try
                {
                    // Any failure in the call or the save is logged and swallowed, so nothing is
                    // committed and the batch is picked up by a later date-range run. The client
                    // is closed in every case.
                    salidaResultado[] respuesta = srv.procesarAlta(tosend.ToArray());
                    using (UnitOfWork uow = _appSession.BeginUnitOfWork())
                    {
                        // The log rows and the invoices flagged as reported are committed together
                        // in this one unit of work.
                        List<InvoiceMallReportingLog> invoiceMallReportingLog = ToBitacora(uow, processed.ToArray(), respuesta, tosend);
                        SaveSalesResponse(uow, invoiceMallReportingLog);
                    }
                   
                }
                catch (Exception ex)
                {
                    Logger.Error("wsPC Error: {0}",ex.Message);
                }
                finally
                {
                    CloseClient(srv);
                }
            }
        }

        /// <summary>
        /// A faulted WCF channel cannot be closed cleanly, so it is aborted. If Close itself
        /// throws, Abort releases the channel instead of letting the exception escape.
        /// </summary>
        private static void CloseClient(wsDeclaVtasPortTypeClient srv)
        {
            try
            {
                if (srv.State == CommunicationState.Faulted)
                {
                    srv.Abort();
                }
                else
                {
                    srv.Close();
                }
            }
            catch (Exception)
            {
                srv.Abort();
            }
        }

        /// <summary>
        /// Genera el Log
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="response"></param>
        protected virtual List<InvoiceMallReportingLog> ToBitacora(UnitOfWork uow, Invoice[] tosend, salidaResultado[] response, List<entradaWsDeclaVtas> sended)
        {
            List<InvoiceMallReportingLog> items = new List<InvoiceMallReportingLog>();
            if (response != null && response.Count() > 0)
            {
                // Pairs by index: response[i] is taken as the reply for tosend[i] and sended[i],
                // so the service must answer in request order and with no more entries than were
                // sent. The payload sent is stored as JSON on each log row.
                for (int i = 0; i < response.Length; i++)
                {
                   //Por cada resultado de respuesta los uno con el modelo para marcarlo como reportado.
                   items.Add(new InvoiceMallReportingLog(uow)
                    {
                        invoiceid = tosend[i].id,
                        identifier = response[i].identificador,
                        message = response[i].mensaje,
                        state = response[i].estado,
                        dataSent = JsonConvert.SerializeObject(sended[i])
                    });
                }
            }            
            // A null or empty reply yields no log rows, so no invoice is flagged.
            return items;
        }

        /// <summary>
        /// Convierte los valores negativos en positivos
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        protected virtual double CheckPositiveValues(decimal value)
        {
            // Returns and credit notes report positive amounts this way; -150.50m becomes 150.5.
            return Convert.ToDouble(Math.Abs(value));
        }

        /// <summary>
        /// Realiza la transformación al modelo esperado por el web service.
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        public virtual entradaWsDeclaVtas ToentradaWsDeclaVtas(Invoice invoice)
        {
            entradaWsDeclaVtas result = new entradaWsDeclaVtas();
            List<entradaWsDeclaVtasGeneralDet> detarr = new List<entradaWsDeclaVtasGeneralDet>();
            entradaWsDeclaVtasGeneral general = new entradaWsDeclaVtasGeneral();
            entradaWsDeclaVtasGeneralCab cab = new entradaWsDeclaVtasGeneralCab();
            CharmInvoiceFiscalDocument fiscalDocument = GetFiscalDocument(invoice.id);            
            // Payments come back net of tax and adjusted so that they sum to the invoice total
            // minus tax.
            IEnumerable<InvoicePayment> payments = GetInvoicePayments(invoice.id, invoice.taxTable, (invoice.total-invoice.tax));
            //Rellenar cabecera
            cab.Caja = "001";
            cab.NumeroRUT = _settingsCoordinator.system[SettingKeys.skSystemPuntaCarretasUruguayRUC];
            cab.CodigoEmpresa = _settingsCoordinator.system[SettingKeys.skSystemPuntaCarretasUruguayCodigoEmpresa];
            // Convert.ToInt32 throws on a non-numeric setting, and the caller's try/catch then
            // skips the invoice.
            cab.NumeroContrato = Convert.ToInt32(_settingsCoordinator.system[SettingKeys.skSystemPuntaCarretasUruguayNumeroContrato]);
            cab.CodigoCanal = _settingsCoordinator.system[SettingKeys.skSystemPuntaCarretasUruguayCodigoCanal];            
            cab.IdentificadorSecuencial = invoice.id;
            // Computed from the invoice type and class; it is 0 when no rule matches.
            cab.CodigoCFE = GetCodigoCFE(invoice);
            // The fiscal number is split at '-', with the first part as series and the second as
            // number: "A-1234" gives SerieCFE "A" and NumeroCFE 1234. Without a usable fiscal
            // document these fields keep their defaults.
            if (fiscalDocument is not null && !string.IsNullOrEmpty(fiscalDocument.FiscalNumber))
            {
                cab.NumeroCFE = Convert.ToInt32(fiscalDocument.FiscalNumber.Split('-')[1]);
                cab.SerieCFE = fiscalDocument.FiscalNumber.Split('-')[0];
                cab.FechaEmisionCFE = fiscalDocument.DateGenerated.ToString("yyyy-MM-dd HH:mm");              
            }
            // Currency is fixed to UYU whatever the tender type.
            cab.MonedaCFE = "UYU";
            // A missing customer throws here, and the calling loop logs the error and skips the
            // invoice.
            cab.NumeroIDCFE = invoice.customer.ClientId;
            cab.NombreIDCFE = invoice.customer.fullName;
            CustomerPhoneNumber telephone = PhoneNumber(invoice.customer.id);
            if (telephone is not null)
            {
                cab.TelefonoIDCFE = telephone.number;
            }
            // Header totals use the gross total and tax as absolute values, while detail lines
            // carry amounts net of tax.
            cab.ImporteTotalCFE = CheckPositiveValues(invoice.total);
            cab.ImpuestosCFE = CheckPositiveValues(invoice.tax);
            cab.ValorVariable1 = "";
            cab.ValorVariable2 = "";
            cab.CodigoPromocion = "";
            //Rellenar Detalles
            if (payments is not null && payments.Count() > 0)
            {
                // Payments are grouped by tender type, so each means of payment gives one detail
                // line with the absolute value of its summed amount; two cash payments of 100 and
                // 50 become one line of 150.
                foreach (var detail in payments.GroupBy(d => d.TenderType.id))
                {
                    detarr.Add(new entradaWsDeclaVtasGeneralDet()
                    {
                        Rubro = _settingsCoordinator.system[SettingKeys.skSystemPuntaCarretasUruguayRubro],
                        Importe = CheckPositiveValues(detail.Sum(pp => pp.amount)),
                        CodigoMedioPago = CodigoMedioPago(detail.First().TenderType.id),
                        ValorVariable1_1 = "",
                        ValorVariable2_1 = ""
                    }); 
                }
            }
            //En caso de anular debe ser asi
            if (invoice.state == InvoiceState.Voided)
            {
                // A voided invoice replaces the header with a fixed code, the invoice id as
                // number, series V and the current time, and zeroes every amount. The detail lines
                // stay, so the means of payment are still listed.
                cab.CodigoCFE = 101;
                cab.NumeroCFE = invoice.id;
                cab.SerieCFE = "V";
                cab.FechaEmisionCFE = DateTime.Now.ToString("yyyy-MM-dd HH:mm");  
                cab.ImporteTotalCFE = 0;
                cab.ImpuestosCFE = 0;
                if (detarr is not null && detarr.Count > 0)
                {
                    detarr.ForEach(X => { X.Importe = 0; });
                }
            }
            general.Cab = cab;
            general.Det = detarr.ToArray();
            result.General = general;
            return result;
        }

        /// <summary>
        /// Obtener Invoice by Id usado para guardar.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual Invoice GetInvoiceById(int id)
        {
            // Each lookup helper opens and disposes its own unit of work around a single
            // repository call.
            Invoice result = null;
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                result = _repository.GetInvoiceById(uow, id);
            }
            return result;
        }

        /// <summary>
        /// Obtiene las facturas por rango de fechas.
        /// </summary>
        /// <param name="timeini"></param>
        /// <param name="timefin"></param>
        /// <returns></returns>
        protected virtual IEnumerable<Invoice> GetInvoicesByDate(DateTime timeini, DateTime timefin)
        {
            IEnumerable<Invoice> result = null;
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                result = _repository.GetInvoicesByDate(uow, timeini, timefin);
            }
            return result;
        }

        /// <summary>
        /// Obtener el ultimo documento fiscal generado para la documentacion
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual CharmInvoiceFiscalDocument GetFiscalDocument(int id)
        {
            CharmInvoiceFiscalDocument result = null;
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                result = _repository.GetFiscalDocument(uow, id);
            }
            return result;
        }

        /// <summary>
        /// Obtener el numero telefonico del cliente
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual CustomerPhoneNumber PhoneNumber(int id)
        {
            CustomerPhoneNumber result = null;
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                result = _repository.PhoneNumber(uow, id);
            }
            return result;
        }        

        /// <summary>
        /// Guarda la respuesta devuelta por la mall
        /// </summary>
        /// <param name="uow"></param>
        /// <param name="responses"></param>
        protected virtual void SaveSalesResponse(UnitOfWork uow, IEnumerable<InvoiceMallReportingLog> responses)
        {
            // The repository flags the invoices and commits within the given uow.
            _repository.SaveSalesResponse(uow, responses);
        }

        /// <summary>
        /// Calcula el total para comparar el pago con el total y resolver posibles inconvenientes en el redondeo.
        /// </summary>
        /// <param name="payments"></param>
        /// <param name="total"></param>
        /// <returns></returns>
        protected virtual IEnumerable<InvoicePayment> AdjustTotalPayments(IEnumerable<InvoicePayment> payments, decimal total)
        {
            // Shifts any rounding difference onto the last payment: net amounts 50.00 and 31.97
            // against a total of 81.96 give diff 0.01, and the last payment becomes 31.96.
            decimal diff = payments.Sum(x => x.amount) - total;
            InvoicePayment lastPayment = payments.LastOrDefault();
            if (diff != decimal.Zero && lastPayment != null)
            {
                lastPayment.amount -= diff;
            }
            return payments;
        }

        /// <summary>
        /// Obtener los pagos segun codigo de la factura
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected virtual IEnumerable<InvoicePayment> GetInvoicePayments(int id, TaxTable taxTable, decimal subtotal)
        {
            // Reads the payments, nets each of tax, then corrects rounding against subtotal, all
            // while the unit of work is open.
            IEnumerable<InvoicePayment> result = null;
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                result = _repository.GetInvoicePayments(uow, id);
                if (result != null && result.Count() > 0)
                {
                    // CalculatePaymentTax changes each payment object's amount in place, so the
                    // adjustment below sees net amounts.
                    result.ToList().ForEach(x => x = CalculatePaymentTax(taxTable, x));
                }
                result = AdjustTotalPayments(result, subtotal);
            }
            return result.ToList();
        }

        /// <summary>
        /// Calcular el impuesto por pago.
        /// </summary>
        /// <param name="taxTable"></param>
        /// <param name="invoicePayment"></param>
        /// <returns></returns>
        protected virtual InvoicePayment CalculatePaymentTax(TaxTable taxTable, InvoicePayment invoicePayment)
        {
            if (taxTable is not null)
            {
                // Backs the tax out of a tax-inclusive amount. With rate 0.22 and amount 122, tax
                // = 22*122/122 = 22 and the net is 100.00, rounded to two places. Without a tax
                // table the amount is left unchanged.
                decimal tax = (taxTable.rate * 100 * invoicePayment.amount) / (taxTable.rate * 100 + 100);
                decimal value = invoicePayment.amount;
                invoicePayment.amount = Math.Round((value - tax), 2);
            }
            return invoicePayment;
        }

        /// <summary>
        /// Codigo de Medio de Pago segun moneda.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        protected string CodigoMedioPago(int id)
        {
            // Maps tender type ids to the service's payment-means codes; an id with no case yields
            // an empty string.
            string codigomediopago = "";
            switch (id)
            {
                //Efectivo, Efectivo UYU
                case 1:
                case 3:
                    codigomediopago = "00";
                    break;
                //Cheque USD
                case 2:
                    codigomediopago = "85";
                    break;
                //Visa Creditos
                case 9:
                    codigomediopago = "93";
                    break;
                //Debito
                case 10:
                    codigomediopago = "92";
                    break;
                //Master Card Creditos
                case 11:
                    codigomediopago = "91";
                    break;
                //Pay Pal
                case 12:
                    codigomediopago = "53";
                    break;
                //Abitab
                case 13:
                    codigomediopago = "45";
                    break;
                //Red Pagos
                case 14:
                    codigomediopago = "37";
                    break;
                //Dinners, American Express, Bandes, Gift Card
                case 15:
                case 16:
                case 17:
                case 18:
                case 19:
                case 21:
                    codigomediopago = "90";
                    break;
                //Efectivo US, Efectivo PAC, Efectivo ARS
                case 5:
                case 20:
                case 22:
                    codigomediopago = "99";
                    break;
                //PIX, QR BR
                case 4:
                case 23:
                case 24:
                    codigomediopago = "17";
                    break;

            }
            return codigomediopago;
        }

        /// <summary>
        /// Codigo CFE
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        protected int GetCodigoCFE(Invoice invoice)
        {
            int codigocfe = 0;
            // Matches on the enum name and the invoice class code; any other type or code, or a
            // missing class, leaves 0.
            switch (invoice.invoiceType.ToString())
            {
                case "Sale":
                case "Layaway":
                    switch (invoice.Class?.Code)
                    {
                        case "F":
                            codigocfe = 111;
                            break;
                        case "T":
                            codigocfe = 101;
                            break;
                    }
                    break;
                case "Return":
                    switch (invoice.Class?.Code)
                    {
                        case "FC":
                            codigocfe = 112;
                            break;
                        case "TC":
                            codigocfe = 102;
                            break;
                    }
                    break;
            }
            return codigocfe;
        }
    }
}
