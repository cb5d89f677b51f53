/*
 * Serves GET endpoints under ultra/bi that turn sales data into flat DTOs: fulfilled invoices with
 * their lines and payments, store settings, customer origins, active tender types and visible
 * users. Each endpoint that queries data opens its own session from _appSession, disposes it when
 * done, and wraps the result in UltraResp. Any exception is caught and returned as error true with
 * its message rather than as an HTTP failure. The store id comes from an environment setting that
 * selects the dev or the pro POS setting. Money values are made positive with Math.Abs and cut to
 * two decimals by formatting with F2 and parsing back.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Server.Controllers.Ultra.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Constants = Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Server.Controllers.Ultra
{

    [RoutePrefix("ultra/bi")]   
     public class BIController : ApiController
    {
      

       /// <summary>
       /// Fixed-shape payload returned only by Test.
       /// </summary>
       public class ReportDto
        {
            public string Name { get; set; }
            public decimal Valor { get; set; }
        }

        /// <summary>
        /// Source of the XPO sessions that the query endpoints open in using blocks, one per call.
        /// </summary>
        private Business.Services.Framework.Services.Security.IAppSession _appSession;
        /// <summary>
        /// Settings lookup used for store identifiers and names; each value is read at the point of
        /// use, and none are cached in this controller.
        /// </summary>
        private Business.Services.Framework.Services.Settings.ISettingsCoordinator _settingsCoordinator;

        public BIController(Business.Services.Framework.Services.Security.IAppSession session, Business.Services.Framework.Services.Settings.ISettingsCoordinator settings)
        {
            _appSession = session;
            _settingsCoordinator = settings;
        }

        /// <summary>
        /// Returns a constant DTO at the bare prefix route; the session it opens is disposed
        /// without any query, so the reply does not depend on stored data.
        /// </summary>
        [HttpGet]
        [Route("")]   
       
      public ReportDto Test()
      {
            using (_appSession.BeginNewSession())
            {

              return new ReportDto
                {
                    Name = "test",
                    Valor = 123.00m
                };
            }
        }
       
        /// <summary>
        /// Builds one Transaction per fulfilled invoice created in the range, each carrying one
        /// TransactionDetail per invoice line and one TransactionPayment per payment. All of them
        /// are stamped with the same store, register, type and invoice number, which link them.
        /// Both dates bind from the query string. A single line without a material id, or a return
        /// without a reference, stops the whole export and yields an error response with no partial
        /// data.
        /// </summary>
        [HttpGet]
        [Route("transactions")]
        public UltraResp Transactions(DateTime startDate, DateTime endDate)
        {
            UltraResp response = new UltraResp();
            using (var session = _appSession.BeginNewSession())
            {


                try
                {
                    List<Transaction> transactions = new List<Transaction>();

               
                    // The start bound is inclusive and the end bound exclusive, so back-to-back
                    // ranges never count an invoice twice; only Fulfilled invoices are exported,
                    // and ToList loads them all before the loop touches their related collections.
                    foreach (Business.Model.Invoice invoice in session.Query<Business.Model.Invoice>().Where(c => c.createdTime >= startDate && c.createdTime < endDate && Convert.ToInt32(c.state) == (int)Business.Model.Invoice.InvoiceState.Fulfilled).ToList())
                    {
                        string IdTienda = "";
                        
                        // The environment setting picks which POS store id is used: SAPUFQ reads
                        // the dev setting, SAPUFP reads the pro setting, and any other value
                        // leaves IdTienda empty. The setting is read again for every invoice.
                        var tiendaP = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);

                        
                            if (tiendaP == "SAPUFQ")
                            {
                            IdTienda = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemMallInterfaceSAPUltraPOSdev);
                        }
                            else if (tiendaP == "SAPUFP")
                            {
                            
                              IdTienda = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemMallInterfaceSAPUltraPOSpro);
                        }


                        // Every exported record uses the fixed register id 01.
                        string IdCaja = "01";
           

                        List<TransactionDetail> transactionDetails = new List<TransactionDetail>();
                        foreach (Business.Model.InvoiceDetail invoiceDetail in invoice.details)
                        {

                            string idProducto = "";

                            // The material id prefers the gift certificate number, then the
                            // product's external item number; a line with neither throws, and the
                            // message names the product's style number so it can be added by hand.
                            if (!string.IsNullOrEmpty(invoiceDetail.GiftCertificateNumber))
                            {
                                idProducto = invoiceDetail.GiftCertificateNumber;
                            } else if(!string.IsNullOrEmpty(invoiceDetail.product.ExternalItemNumber))
                            {
                                idProducto = invoiceDetail.product.ExternalItemNumber;
                            }
                            else
                            {
                                throw new Exception("El producto: " + invoiceDetail.product.styleNumber + " no cuenta con referencia, es necesario darlo de alta manualmente desde Charm.");
                            }
                            string idEmpleado = null;
                            // Only the first commission entry supplies the seller; a line with no
                            // commission sends a null IdVendedor.
                            if (invoiceDetail.commission.FirstOrDefault() != null)
                            {
                                idEmpleado = invoiceDetail.commission.FirstOrDefault().commissionUser.UserName.ToString();
                            }

                            // Line amounts, traced with listPrice 100, qty -2 and a tax rate of
                            // 0.16: the unit price with tax is 100 + 100 × 0.16 = 116.00, the
                            // original amount without tax is |-2 × 100| = 200.00 and with tax
                            // |-200 - 32| = 232.00, so returns report positive figures. Date and
                            // time come from the line's modifiedTime, not from the invoice
                            // creation time. The discounted amount and the amount to charge
                            // without tax both take the line total.
                            var transactionDetail = new TransactionDetail
                            {
                                IdTransaccion = invoice.invoiceTypeAsString,
                                IdTienda = IdTienda,
                                IdCaja = IdCaja,
                                Folio = invoice.invoiceNumber,
                                Partida = invoiceDetail.id,
                                FecOpe = invoiceDetail.modifiedTime.ToString("yyyy-MM-dd"),
                                Hora = invoiceDetail.modifiedTime.ToString("HH:mm"),
                                IdMaterial = idProducto,
                                TipoCambio = Convert.ToDecimal(1.0),
                                IdVendedor = idEmpleado,
                                Piezas = Math.Abs(invoiceDetail.qty),
                                PrecioUnitarioOriginalSinIVA = Convert.ToDecimal(Math.Abs(invoiceDetail.listPrice).ToString("F2")),
                                PrecioUnitarioOriginalConIVA = Convert.ToDecimal(Math.Abs((invoiceDetail.listPrice + (invoiceDetail.listPrice * invoice.GetTaxRate()))).ToString("F2")),
                                ImporteOriginalSinIVA = Convert.ToDecimal(Math.Abs(Convert.ToDecimal(invoiceDetail.qty) * invoiceDetail.listPrice).ToString("F2")),
                                ImporteOriginalConIVA = Convert.ToDecimal(Math.Abs((invoiceDetail.qty * invoiceDetail.listPrice + invoiceDetail.qty * (invoiceDetail.listPrice * invoice.GetTaxRate()))).ToString("F2")),
                                PorcentajeDescuentoProducto = Convert.ToDecimal(Math.Abs(invoiceDetail.discountPercent).ToString("F2")),
                                DescuentoProducto = Convert.ToDecimal(Math.Abs(invoiceDetail.discountAmount).ToString("F2")),
                                ImporteConDescuentoSinIVA = Convert.ToDecimal(Math.Abs(invoiceDetail.total).ToString("F2")),
                                PorcentajeImpuestos = Convert.ToDecimal(Math.Abs(invoice.GetTaxRate()).ToString("F2")),
                                ImporteIVA = Convert.ToDecimal(Math.Abs(invoiceDetail.taxAmount).ToString("F2")),
                                ImporteACobrarSinIVA = Convert.ToDecimal(Math.Abs(invoiceDetail.total).ToString("F2")), //cuanto se va a pagar, su diferencia de lo pagado, si se le bonifica aqui tiene que ir el ajustado ejemp descuento a precio
                                ImporteACobrarConIVA = Convert.ToDecimal(Math.Abs((invoiceDetail.total + invoiceDetail.taxAmount)).ToString("F2"))

                            };

                            
                               
                            // Return invoices also carry a reference to the sale being returned;
                            // other invoice types leave the four Refe fields null.
                            if (invoice.invoiceTypeAsInt == (int)Business.Model.Invoice.InvoiceType.Return)
                            {


                                string txtRefeFolio = null;
                                string txtRefeTienda = null;
                                string txtRefePartida = null;
                                // For a same-store return, the referenced folio is the invoice
                                // number of the first line in this return that points to an
                                // original line, so every line gets the same folio. If no line
                                // points to one, the code throws and aborts the export. The
                                // reference store is this store.
                                if (invoice.isOtherStoreReturn == false)
                                {
                                    txtRefeFolio = invoice.details.Where(dets => dets.refInvoiceDetail != null).Select(dets => dets.refInvoiceDetail.Invoice.invoiceNumber).FirstOrDefault();
                                    txtRefeTienda = IdTienda;
                                    if (txtRefeFolio == null)
                                    {
                                        throw new Exception("La devolución: " + invoice.invoiceNumber + " no cuenta con referencia, es necesario asignar la venta original.");
                                    }
                                    // PartidaRefe is per line: the id of the original line this
                                    // one points to, or null when this line has none.
                                    txtRefePartida = invoiceDetail.refInvoiceDetail != null ? invoiceDetail.refInvoiceDetail.id.ToString() : null;

                                } else if (invoice.refOtherStoreInvoiceNumber != null)
                                {
                                    // Other-store references are split on '-' as store, then
                                    // folio: T12-5003 gives store T12 and folio 5003. A value
                                    // without '-' throws on arrInv[1], which the catch turns into
                                    // an error response. PartidaRefe stays null here, as do store
                                    // and folio when the reference itself is null.
                                    var arrInv = invoice.refOtherStoreInvoiceNumber.Split('-');
                                    txtRefeFolio = arrInv[1];
                                    txtRefeTienda = arrInv[0];
                                } 

                                transactionDetail.TiendaRefe = txtRefeTienda;
                                // The reference register is taken to be this store's fixed
                                // register in every case.
                                transactionDetail.CajaRefe = IdCaja;
                                transactionDetail.FolioRefe = txtRefeFolio;
                                transactionDetail.PartidaRefe = txtRefePartida;
                            }

                            transactionDetails.Add(transactionDetail);


                        }



                        //TransactionPayment
                        List<TransactionPayment> transactionPayments = new List<TransactionPayment>();
                        // One payment record per invoice payment, with the payment id as Partida.
                        foreach (Business.Model.InvoicePayment invoicePayments in invoice.payments)
                        {

                            // Currency defaults to MXN and is replaced by the payment's own code
                            // only for foreign-currency payments.
                            string tipoCambio = "MXN";
                            if (invoicePayments.ForeignCurrency)
                            {
                                tipoCambio = invoicePayments.ForeignCurrencyCode;
                            }
                            var foreignCurrencyExchangeRate = invoicePayments.ForeignCurrencyExchangeRate;
                            // A zero exchange rate is treated as 1, so the foreign local total
                            // below does not collapse to zero and TipoCambio reports 1.00.
                            if (foreignCurrencyExchangeRate == Decimal.Zero)
                            {
                                foreignCurrencyExchangeRate = Convert.ToDecimal(1.0);
                            }

                            decimal monedaOriginalTotal = default(decimal);
                            decimal monedaOriginalCargado = default(decimal);
                            decimal monedaLocalTotal = default(decimal);
                            decimal monedaLocalCargado = default(decimal);

                            // For foreign payments, the MC fields keep the original-currency
                            // figures, while the local total is tendered × rate; for example, 20
                            // tendered at 18.5 gives 370.00. The local charged amount is the
                            // stored amount as is.
                            if (invoicePayments.ForeignCurrency)
                            {
                                monedaOriginalTotal = Convert.ToDecimal(Math.Abs(invoicePayments.cpAmountTendered).ToString("F2"));
                                monedaOriginalCargado = Convert.ToDecimal(Math.Abs(invoicePayments.ForeignCurrencyAmount).ToString("F2"));
                                monedaLocalTotal = Convert.ToDecimal(Math.Abs((invoicePayments.cpAmountTendered * foreignCurrencyExchangeRate)).ToString("F2"));
                                monedaLocalCargado = Convert.ToDecimal(Math.Abs(invoicePayments.amount).ToString("F2"));
                            }
                            else
                            {
                                // Local-currency payments report the same tendered and charged
                                // figures in both the MC and the local fields.
                                monedaOriginalTotal = Convert.ToDecimal(Math.Abs(invoicePayments.cpAmountTendered).ToString("F2"));
                                monedaOriginalCargado = Convert.ToDecimal(Math.Abs(invoicePayments.amount).ToString("F2"));
                                monedaLocalTotal = Convert.ToDecimal(Math.Abs(invoicePayments.cpAmountTendered).ToString("F2"));
                                monedaLocalCargado = Convert.ToDecimal(Math.Abs(invoicePayments.amount).ToString("F2"));
                            }




                            // IdFormaPago joins fiscal code and code with '-', the same key the
                            // payments endpoint emits, so each payment links to a tender type
                            // there. Transaction and operation date are both the posted date.
                            // TipoCambio is rounded to two decimals, so 18.4567 is sent as 18.46.
                            var transactionPayment = new TransactionPayment
                            {
                                IdTransaccion = invoice.invoiceTypeAsString,
                                IdTienda = IdTienda,
                                IdCaja = IdCaja,
                                Folio = invoice.invoiceNumber,
                                Partida = invoicePayments.id,
                                IdFormaPago = invoicePayments.TenderType.FiscalCode + "-" + invoicePayments.TenderType.Code,
                                Hora = invoicePayments.postedDate.ToString("HH:mm"),
                                FechaTransaccion = invoicePayments.postedDate.ToString("yyyy-MM-dd"),
                                FechaOperacion = invoicePayments.postedDate.ToString("yyyy-MM-dd"),
                                IdMoneda = tipoCambio,
                                ImportePagoMC = monedaOriginalTotal,
                                ImporteCobradoMC = monedaOriginalCargado,
                                ImportePago = monedaLocalTotal,
                                ImporteCobrado = monedaLocalCargado,
                                NumeroPagos = 1,
                                TipoCambio = Convert.ToDecimal(Math.Abs(foreignCurrencyExchangeRate).ToString("F2")),
                                Usuario = invoicePayments.modifiedBy.ToString()
                            };
                            transactionPayments.Add(transactionPayment);
                        }
                        // Origin and city stay null unless the customer exists, has at least one
                        // address, and has a primary address with a first line. International
                        // addresses use the international city name, domestic ones the city name.
                        string customerType = null;
                        string cityIso = null;
                        if (invoice.customer != null && invoice.customer.addresses.Count > 0 && !string.IsNullOrEmpty(invoice.customer.primaryAddress.address1))
                        {
                            if (invoice.customer.primaryAddress.internationalAddress)
                            {
                                customerType = "Extranjero";
                                cityIso = invoice.customer.primaryAddress.cityInternational.name;
                            }
                            else
                            {
                                customerType = "Nacional";
                                cityIso = invoice.customer.primaryAddress.city.name;
                            }
                        }

                    
                        // The header total is the absolute invoice total at two decimals, and
                        // IdTipoCte is always Directos.
                        var transaction = new Transaction
                        {
                            IdTransaccion = invoice.invoiceTypeAsString,
                            IdTienda = IdTienda,
                            IdCaja = IdCaja,
                            Folio = invoice.invoiceNumber,
                            IdOrigen = customerType,
                            IdOriCiu = cityIso,
                            IdTipoCte = "Directos",
                            TotalTransaccion = Convert.ToDecimal(Math.Abs(invoice.total).ToString("F2")),
                            Details = transactionDetails,
                            Payments = transactionPayments
                        };

                       

                        transactions.Add(transaction);
                    }
                    response.error = false;
                    response.response = transactions;
                    return response;
                }
                catch (Exception ex)
                {
                    // The message is returned as the response body in place of the list; nothing
                    // built before the failure is sent.
                    response.error = true;
                    response.response = ex.Message;
                    return response;
                }
            }

        }

        /// <summary>
        /// Returns the store's identity from settings only, so unlike the other endpoints it opens
        /// no session. The POS store id follows the same SAPUFQ/SAPUFP choice as Transactions and
        /// is empty for any other environment value.
        /// </summary>
        [HttpGet]
        [Route("store")]
        public UltraResp Store()
        {
            UltraResp response = new UltraResp();

                try
                {
                    string IdTiendaPOS = "";

                    var tiendaP = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);


                    if (tiendaP == "SAPUFQ")
                    {
                        IdTiendaPOS = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemMallInterfaceSAPUltraPOSdev);
                    }
                    else if (tiendaP == "SAPUFP")
                    {

                        IdTiendaPOS = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemMallInterfaceSAPUltraPOSpro);
                    }
                    // Ciudad and Estado both hold the same city-state-zip setting, and Pais holds
                    // the company tax code setting. IdCiudad, IdEstado and IdPais stay null, and
                    // NumeroInterior is a fixed text.
                    Stores stores = new Stores
                        {
                            IdTienda = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemInternationalStoreId),
                            IdTiendaPOS = IdTiendaPOS,
                            Tienda = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemStoreName),
                            Ciudad = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemStoreCityStateZip),
                            Estado = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemStoreCityStateZip),
                            Pais = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemCompanyTaxCode),
                            Domicilio = _settingsCoordinator.system.getSettingAsString(Constants.SettingKeys.skSystemStoreAddress1),
                            NumeroInterior = "NO TENEMOS ESTA INFORMACIÓN"
                        };
                    response.error = false;
                    response.response = stores;
                    return response;
                }
                catch (Exception ex)
                {
                    response.error = true;
                    response.response = ex.Message;
                    return response;
                }
        }

        /// <summary>
        /// Lists an origin type and a place for each customer with a usable primary address;
        /// entries carry no customer id, so identical entries can repeat.
        /// </summary>
        [HttpGet]
        [Route("customers")]
        public UltraResp Customers()
        {
            UltraResp response = new UltraResp();
            using (var session = _appSession.BeginNewSession())
            {

                try
                {
                    List<Customer> customers = new List<Customer>();
                    // The address count filter runs in the query, while the empty first-line check
                    // runs in memory on the loaded customers.
                    foreach (Business.Model.Customer customer in session.Query<Business.Model.Customer>().Where(c => c.addresses.Count > 0).ToList())
                    {

                        if (!string.IsNullOrEmpty(customer.primaryAddress.address1))
                        {
                            string customerType = null;
                            string cityIso = null;
                            // International customers report the country name and domestic ones
                            // the city name; Transactions uses the international city name instead
                            // for the same case.
                            if (customer.primaryAddress.internationalAddress)
                            {
                                customerType = "Extranjero";
                                cityIso = customer.primaryAddress.country.name;
                            }
                            else
                            {
                                customerType = "Nacional";
                                cityIso = customer.primaryAddress.city.name;
                            }

                            var customer1 = new Customer
                            {
                                TipoOrigen = customerType,
                                OrigenCiu = cityIso
                            };

                            customers.Add(customer1);
                        }
                    }


                    response.error = false;
                    response.response = customers;
                    return response;
                }
                catch (Exception ex)
                {
                    response.error = true;
                    response.response = ex.Message;
                    return response;
                }
            }
        }
        /// <summary>
        /// Lists active tender types, one entry per distinct IdFormaPago.
        /// </summary>
        [HttpGet]
        [Route("payments")]
        public UltraResp Payments()
        {
            UltraResp response = new UltraResp();
            using (var session = _appSession.BeginNewSession())
            {

                try
                {
                    List<Payments> payments = new List<Payments>();
                    // The query is enumerated directly rather than loaded first, so it runs while
                    // the session is still open inside the using block.
                    foreach (Business.Model.TenderType type in session.Query<Business.Model.TenderType>().Where(c => c.Active == true))
                    {

                            var payment = new Payments
                            {
                                IdFormaPago = type.FiscalCode + "-" + type.Code,
                                FormaPago = type.Title,
                                IdMoneda = type.AcceptedCurrency,
                                TipoPago = type.FullPathName
                            };

                    // A linear scan keeps only the first tender type for each fiscal code and code
                    // key: two active types that both produce 01-CASH yield one entry, carrying
                    // the first one's title and currency.
                    var wasInList = false;
                    foreach (Payments payments_ in payments)
                    {
                        if(payments_.IdFormaPago == payment.IdFormaPago)
                        {
                            wasInList = true;
                            break;
                        }
                    }

                    if(!wasInList)
                            payments.Add(payment);
                        
                    }


                    response.error = false;
                    response.response = payments;
                    return response;
                }
                catch (Exception ex)
                {
                    response.error = true;
                    response.response = ex.Message;
                    return response;
                }
            }
        }
        /// <summary>
        /// Lists every user not marked hidden, with ids, names and one group name.
        /// </summary>
        [HttpGet]
        [Route("users")]
        public UltraResp Users()
        {
            UltraResp response = new UltraResp();
            using (var session = _appSession.BeginNewSession())
            {

                try
                {
                    List<Users> users = new List<Users>();
                    foreach (Business.Model.Admin.Security.User user in session.Query<Business.Model.Admin.Security.User>().ToList())
                    {
                        if(user.IsHidden == false)
                        {
                            var groupName = "";
                            // Each pass overwrites groupName, so the last group in the
                            // collection's order wins; a user with no groups gets an empty string.
                            foreach (var group in user.Groups.ToList())
                            {
                                groupName = group.Name;
                            }
                        var ultraUser = new Users
                        {
                            IdUsuario = user.id.ToString(),
                            IdUsuarioPOS = user.UserName,
                            Usuario = user.Name,
                            IdTipoUsuario = groupName
                        };

                            users.Add(ultraUser);
                        }
                    }
            
                    

                    response.error = false;
                    response.response = users;
                    return response;
                }
                catch (Exception ex)
                {
                    response.error = true;
                    response.response = ex.Message;
                    return response;
                }
            }
        }
    }
}
