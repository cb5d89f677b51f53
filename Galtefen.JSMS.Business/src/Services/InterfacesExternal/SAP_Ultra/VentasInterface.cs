/*
 * Sends one closing day's sales to SAP as IDoc-shaped documents through a SOAP service, then flags
 * what the service accepted. Quartz calls Execute with yesterday's date, and RunInterface checks
 * the enable setting and chooses the POS number and credentials for the configured environment.
 * processTrasactions runs two queries in one XPO UnitOfWork: fulfilled invoices not yet reported,
 * and in-progress layaways. PrepareInvoice2Send or PrepareInvoice2Send_LWPayments builds an
 * SAPVentas tree for each invoice, and SendInvoice posts it, writing either RESPONSE or the ERROR
 * fields back onto that same object. The caller reads those fields after the call, marks the rows
 * and commits, and any failure is rethrown and stops the run.
 */
namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra
{
    using DevExpress.Xpo;
    using Galtefen.JSMS.Business;
    using Galtefen.JSMS.Business.Constants;
    using Galtefen.JSMS.Business.Model;
    using Galtefen.JSMS.Business.Services.Framework.Services.Security;
    using NLog;
    using Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra.Objects;
    using Quartz;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;

    public class VentasInterface : IJob
    {
        /// <summary>
        /// The session supplies both the settings read by every method and the unit of work that
        /// processTrasactions opens.
        /// </summary>
        public VentasInterface(AppSession appSession)
        {
            this._appSession = appSession;
        }

        public int Timeout { get; set; }

        public string Name
        {
            get
            {
                return "Ultra Envío de Ventas";
            }
        }
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return new Guid?();
        }
        
        /// <summary>
        /// Used for settings lookups and for BeginUnitOfWork. It is set only by the constructor.
        /// </summary>
        private AppSession _appSession;

        /// <summary>
        /// FechaCierre is a date string. processTrasactions parses it with Convert.ToDateTime, so
        /// it must be in a format the current culture accepts. When the feature is disabled, a
        /// message is returned and SAP is never contacted.
        /// </summary>
        public string RunInterface(string FechaCierre)
        {
            // Habilitado?
            if (!this._appSession.settings.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, false))
                return "Esta función no está habilitada";

            string NumeroDePosSAP = "";
            string user = "";
            string pass = "";
            string ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);
            // Only the two exact environment values load a POS number and credentials. SendInvoice
            // compares the same setting against the same two values to pick the service proxy.
            if (ambiente == "SAPUFQ")
            {
                NumeroDePosSAP = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPOSdev);
                user = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraUserdev);
                pass = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPassdev);
            }
            else if (ambiente == "SAPUFP")
            {
                NumeroDePosSAP = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPOSpro);
                user = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraUserpro);
                pass = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraPasspro);
            }

            _logger.Info("Running Interface Ventas");
            _logger.Info("   POS = " + NumeroDePosSAP);
            return this.processTrasactions(NumeroDePosSAP, user, pass, FechaCierre);
        }

        private static Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The returned string is only a summary for the caller. Persisted state changes happen
        /// through uow.CommitChanges, which runs once per invoice that succeeds.
        /// </summary>
        public string processTrasactions(string NumeroDePosSAP, string user, string pass, string FechaCierre)
        {
            string s = "";
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                // Traer todas las ventas que hayan ocurrido en la fecha de cierre (o sea, ayer) y que no se hayan enviado todavía
                var WPSins = uow.Query<Invoice>().Where(c => c.IsReportedToMall == false && c.fulfilledDate >= Convert.ToDateTime(FechaCierre) && c.fulfilledDate < Convert.ToDateTime(FechaCierre).AddDays(1) && Convert.ToInt32(c.state) == (int)Invoice.InvoiceState.Fulfilled);

                // WPSins is a deferred query. ToList runs it once here to count the rows, and the
                // foreach below runs it again.
                if (WPSins.ToList().Count < 1)
                {
                    s = "No hay ventas por procesar.\n\n";
                }
                else 
                {
                    // recorrenos las ventas para generar DT y enviarla a SAP
                    foreach (Invoice ins in WPSins)
                    {
                        _logger.Info(string.Format("Processing {0} / InvoiceNumber {1}", ins.gid, ins.invoiceNumber));
                        _logger.Info("     Sending document...");
                        try
                        {
                            // A fulfilled layaway can still hold payments that were never sent as
                            // layaway documents. Those go first, in their own document, and the
                            // full invoice is sent afterwards.
                            if (Convert.ToInt32(ins.invoiceType) == (int)Invoice.InvoiceType.Layaway)
                            {
                                var WPSins_LWP = PrepareInvoice2Send_LWPayments(ins, NumeroDePosSAP);
                                // A null result means every payment on this invoice was already
                                // reported, so no layaway document is sent.
                                if (WPSins_LWP != null)
                                {
                                    SendInvoice(WPSins_LWP, user, pass);

                                    if (!WPSins_LWP.ERROR)
                                    {
                                        // Hubo respuesta y no hubo Error actualizamos las invoice a Reported To Mall   
                                        foreach (InvoicePayment payment in ins.payments)
                                        {
                                            // This is the same filter
                                            // PrepareInvoice2Send_LWPayments used to choose
                                            // payments. Only the payments that were actually sent
                                            // receive this response as their control number.
                                            if (payment.IsReportedToMallAsLW == false && payment.controlNumberAsLW == null)
                                            {
                                                payment.IsReportedToMallAsLW = true;
                                                payment.controlNumberAsLW = WPSins_LWP.RESPONSE;
                                            }
                                        }
                                    }
                                    else
                                        throw new Exception("ERROR: " + WPSins_LWP.errSource);
                                }
                            }

                            // Every fulfilled invoice gets this document, whatever its type. For a
                            // layaway, it follows the payment document sent above.
                            var WPSFinal = PrepareInvoice2Send(ins, NumeroDePosSAP);

                            SendInvoice(WPSFinal, user, pass);

                            if (!WPSFinal.ERROR)
                            {
                                // Hubo respuesta y no hubo Error actualizamos las invoice a Reported To Mall
                                ins.IsReportedToMall = true;
                                // The service's return value is stored as the invoice's control
                                // number. IsReportedToMall = true keeps the invoice out of the
                                // next run's query.
                                ins.ControlNumber = WPSFinal.RESPONSE;

                            }
                            else
                                throw new Exception("ERROR: " + WPSFinal.errSource);

                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex, "     Error when sending document");
                            // The rethrow ends the foreach and leaves the using block. Changes to
                            // this invoice, including payment flags set above, are dropped because
                            // CommitChanges was not reached. Invoices committed earlier stay
                            // reported.
                            throw new Exception(ex.ToString());
                        }

                        s = "Ventas enviadas correctamente.\n\n";

                        // Committing once per invoice means each invoice that succeeds is
                        // persisted on its own. If a run fails partway, a rerun for the same date
                        // picks up only what remains.
                        uow.CommitChanges();
                    }
                    
                }

                // Traer todos los Layaways que hayan ocurrido en la fecha de cierre (o sea, ayer) y que no se hayan enviado todavía
                var Transacciones = uow.Query<Invoice>().Where(c => c.modifiedTime >= Convert.ToDateTime(FechaCierre) && c.modifiedTime < Convert.ToDateTime(FechaCierre).AddDays(1) && Convert.ToInt32(c.state) == (int)Invoice.InvoiceState.InProgress && Convert.ToInt32(c.invoiceType) == (int)Invoice.InvoiceType.Layaway);

                // This becomes true only when at least one payment was actually marked as sent. It
                // decides the final layaway message.
                bool SendedLW = false;

                if (Transacciones.ToList().Count < 1)
                {
                    s += "No hay layaways por procesar.";
                }
                else
                {
                    // These layaways are matched by modifiedTime instead of fulfilledDate. Whether
                    // any are sent depends on payments that have not yet been reported as layaway
                    // payments.
                    foreach (Invoice ins in Transacciones)
                    {
                        _logger.Info(string.Format("Processing {0} / InvoiceNumber {1}", ins.gid, ins.invoiceNumber));
                        _logger.Info("     Sending document...");
                        try
                        {
                            // Returns null when none of the invoice's payments are pending. The
                            // invoice is then skipped with no call and no commit.
                            var WPSins_LWP = PrepareInvoice2Send_LWPayments(ins, NumeroDePosSAP);
                            if (WPSins_LWP != null)
                            {

                                SendInvoice(WPSins_LWP, user, pass);


                                if (!WPSins_LWP.ERROR)
                                {
                                    // Hubo respuesta y no hubo Error actualizamos las invoice a Reported To Mall   
                                    foreach (InvoicePayment payment in ins.payments)
                                    {
                                        if (payment.IsReportedToMallAsLW == false && payment.controlNumberAsLW == null)
                                        {
                                            payment.IsReportedToMallAsLW = true;
                                            payment.controlNumberAsLW = WPSins_LWP.RESPONSE;
                                            SendedLW = true;
                                        }
                                    }

                                    // Each layaway's payment flags are committed as soon as its
                                    // own send succeeds.
                                    uow.CommitChanges();
                                }
                                else
                                    throw new Exception("ERROR: " + WPSins_LWP.errSource);
                            }

                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex, "     Error when sending document");
                            // As in the sales loop, the error is logged and rethrown as a new
                            // Exception carrying the full text. Layaways after this one are not
                            // attempted.
                            throw new Exception(ex.ToString());
                        }
                    }
                }
                if (!SendedLW)
                {
                    s += "No hay layaways por procesar.";
                }
                else
                {
                    s += "Layaways enviados correctamente.\n";
                }
            }
            return s;
        }


        /// <summary>
        /// Builds one SAPVentas with a single ZE1WPB01 header and one ZE1WPB02 line per invoice
        /// detail. Each line holds three E1WPB03 conditions: PN10, ZPDA and ZPRB. Nothing is sent
        /// here. It throws if a non-gift detail's product lacks ExternalItemNumber, or if such a
        /// detail exists and the invoice has no soldBy.
        /// </summary>
        public SAPVentas PrepareInvoice2Send(Invoice invoice, string NumeroDePosSAP)
        {
            string MontoPos = "+";
            string MontoNeg = "-";
            string ItemRequestId = invoice.FiscalDocumentObjectId;
            string SellerCode = "";
            string SellerName = "";

            // The type is compared by its enum name. Only "Return" flips the signs to MontoPos "-"
            // and MontoNeg "+". Sale and any other type, layaway included, keep "+" and "-".
            if (invoice.invoiceType.ToString() == "Sale")
            {
                MontoPos = "+";
                MontoNeg = "-";
            }

            if (invoice.invoiceType.ToString() == "Return")
            {
                MontoPos = "-";
                MontoNeg = "+";
            }

            List<SAPVentas.ZE1WPB01.ZE1WPB02> ZE1WPB02s = new List<SAPVentas.ZE1WPB01.ZE1WPB02>();

            foreach (InvoiceDetail detail in invoice.details)
            {
                List<SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03> E1WPB03s = new List<SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03>();
                
                decimal discAmount = 0;
                decimal crossPrice = 0;

                // Gift certificate lines skip the 0.16 markup and keep discAmount at 0. For
                // listPrice 116 this gives crossPrice 116.
                if (!string.IsNullOrWhiteSpace(detail.GiftCertificateNumber))
                {
                    crossPrice = Math.Abs(detail.listPrice) - discAmount;
                }
                else
                {
                    // Example for a non-gift line with listPrice 100 and discountAmount 10:
                    // tempPrice = 100 + 16 = 116, discAmount = 10 + 1.6 = 11.6, crossPrice =
                    // 104.4.
                    decimal tempPrice = Math.Abs(detail.listPrice) + (Math.Abs(detail.listPrice) * 0.16m);
                    discAmount = Math.Abs(detail.discountAmount) + Math.Abs(Math.Abs(detail.discountAmount) * 0.16m);
                    crossPrice = tempPrice - discAmount;
                }

                // PN10 is always signed "+" and multiplies crossPrice by the absolute quantity.
                // With crossPrice 104.4 and qty 2 it becomes "208.80", and it is formatted with
                // the current culture's decimal separator.
                var ze1wpb03 = new SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03
                {
                    VORZEICHEN = "+",
                    KONDITION = "PN10",
                    KONDVALUE = (crossPrice * Math.Abs(detail.qty)).ToString("F2")
                };
                E1WPB03s.Add(ze1wpb03);

                // ZPDA uses the raw discount times qty, without the 0.16 markup applied above.
                // Discount 10 with qty 2 gives "20.00", and the sign comes from MontoNeg.
                ze1wpb03 = new SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03
                {
                    VORZEICHEN = MontoNeg,
                    KONDITION = "ZPDA",
                    KONDVALUE = Math.Abs(detail.discountAmount * detail.qty).ToString("F2")
                };
                E1WPB03s.Add(ze1wpb03);

                decimal crossNET;
                
                // For gift certificates the list total is divided by 1.16: listPrice 116 with qty
                // 1 gives 100.00. Other lines send the plain list total, so listPrice 100 with qty
                // 2 gives 200.00.
                if (!string.IsNullOrWhiteSpace(detail.GiftCertificateNumber))
                {
                    crossNET = Math.Abs((detail.listPrice * detail.qty)) / 1.16m;
                }
                else
                {
                    crossNET = Math.Abs((detail.listPrice * detail.qty));
                }

                
                ze1wpb03 = new SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03
                {
                    VORZEICHEN = MontoPos,
                    KONDITION = "ZPRB",
                    KONDVALUE = crossNET.ToString("F2")
                };
                E1WPB03s.Add(ze1wpb03);

                string PLUSAP = "";

                if (!string.IsNullOrWhiteSpace(detail.GiftCertificateNumber))
                {
                    PLUSAP = "58804";
                }
                else
                {
                    // A non-gift detail must have a product with a non-empty ExternalItemNumber.
                    // Otherwise the exception stops the whole invoice, and processTrasactions
                    // rethrows it.
                    if( detail.product.ExternalItemNumber == null || detail.product.ExternalItemNumber == "")
                    {
                        throw new Exception("ERROR: El producto: "+detail.product.styleNumber+" no cuenta con referencia, es necesario darlo de alta manualmente desde Charm.");
                    }
                    PLUSAP = detail.product.ExternalItemNumber;
                }

                // ARTNR is always exactly 9 characters. Longer values keep their last 9, so
                // "12345678901" becomes "345678901". Shorter values are left-padded with zeros, so
                // "58804" becomes "000058804".
                if (PLUSAP.Length > 9)
                {
                    PLUSAP = PLUSAP.Substring(PLUSAP.Length - 9);
                }
                else if (PLUSAP.Length < 9)
                {
                    while (PLUSAP.Length < 9)
                    {
                        PLUSAP = "0" + PLUSAP;
                    }
                }

                // MENGE is the absolute quantity, so returns send positive counts and rely on the
                // sign fields. Every line of the invoice carries the same ARTNR_LONG, which is the
                // invoice's FiscalDocumentObjectId.
                var podetail = new SAPVentas.ZE1WPB01.ZE1WPB02
                {
                    QUALARTNR = "006",
                    ARTNR = PLUSAP,
                    VORZEICHEN = MontoNeg,
                    MENGE = Math.Abs(detail.qty).ToString(),
                    ARTNR_LONG = ItemRequestId,
                    e1wpb03 = E1WPB03s
                };
                ZE1WPB02s.Add(podetail);

                // The seller comes only from non-gift details. If every detail is a gift
                // certificate, KASSIERER and CSHNAME stay empty strings and a missing soldBy is
                // not an error.
                if (string.IsNullOrWhiteSpace(detail.GiftCertificateNumber))
                {
                    if (invoice.soldBy == null)
                    {
                        throw new Exception("ERROR: La venta: " + invoice.invoiceNumber + " no cuenta con vendedor, es necesario darlo de alta manualmente sobre la misma venta.");
                    }
                    SellerCode = invoice.soldBy.UserName;
                    SellerName = invoice.soldBy.ToString();
                }
            }

            List<SAPVentas.ZE1WPB01> ZE1WPB01s = new List<SAPVentas.ZE1WPB01>();
            // The document date is the invoice's fulfilledDate. The currency and POSKURSF values
            // are fixed.
            var sapventa = new SAPVentas.ZE1WPB01
            {
                VORGDATUM = invoice.fulfilledDate.ToString("yyyyMMdd"),
                KASSIERER = SellerName,
                CSHNAME = SellerCode,
                BELEGWAERS = "MXN",
                POSKURSF = "0.00",
                ze1wpb02 = ZE1WPB02s
            };
            ZE1WPB01s.Add(sapventa);

            // The environment setting becomes the receiver port. The POS number serves as both
            // sender and receiver partner.
            string ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);

            var WPI = new SAPVentas
            {
                TABNAM = "EDI_DC40",
                STATUS = "2",
                DIRECT = "2",
                RCVPOR = ambiente,
                RCVPRT = "KU",
                RCVPRN = NumeroDePosSAP,
                STDMES = "WPUBON",
                SNDPOR = "WPUBON",
                SNDPRT = "KU",
                SNDPRN = NumeroDePosSAP,
                MESTYP = "ZWPUBON",
                IDOCTYP = "ZWPUBON01",
                ze1wpb01 = ZE1WPB01s,
                STDVRS = "",
            };

            // This tests the numeric invoiceTypeAsInt, not the enum name used for the signs above.
            // For type 2 only, STDVRS changes from empty to "D".
            if (invoice.invoiceTypeAsInt == 2)
            {
                WPI.STDVRS = "D";
            }

            return WPI;
        }

        /// <summary>
        /// Builds a document holding one line per payment not yet reported as a layaway payment,
        /// and returns null when no payment qualifies. Its callers use that null to skip sending.
        /// The sign rules match PrepareInvoice2Send.
        /// </summary>
        public SAPVentas PrepareInvoice2Send_LWPayments(Invoice invoice, string NumeroDePosSAP)
        {
            string MontoPos = "+";
            string MontoNeg = "-";

            if (invoice.invoiceType.ToString() == "Sale")
            {
                MontoPos = "+";
                MontoNeg = "-";
            }

            if (invoice.invoiceType.ToString() == "Return")
            {
                MontoPos = "-";
                MontoNeg = "+";
            }

            List<SAPVentas.ZE1WPB01.ZE1WPB02> ZE1WPB02s = new List<SAPVentas.ZE1WPB01.ZE1WPB02>();
            
            // Records whether any payment qualified. It controls both the soldBy check and the
            // null return.
            bool hubodetalles = false;

            foreach (InvoicePayment payment in invoice.payments)
            {
                // A payment counts as pending only when both the flag is false and the control
                // number is null. processTrasactions uses the same test when it marks payments
                // after a successful send.
                if (payment.IsReportedToMallAsLW == false && payment.controlNumberAsLW == null)
                {
                    hubodetalles = true;
                    List<SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03> E1WPB03s = new List<SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03>();


                    // Payments carry no discount, so ZPDA is fixed at "0.00". For a payment of
                    // 580, PN10 is "580.00" and ZPRB is 580 / 1.16 = "500.00".
                    var ze1wpb03 = new SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03
                    {
                        VORZEICHEN = "+",
                        KONDITION = "PN10",
                        KONDVALUE = Math.Abs(payment.amount).ToString("F2")
                    };
                    E1WPB03s.Add(ze1wpb03);

                    ze1wpb03 = new SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03
                    {
                        VORZEICHEN = MontoNeg,
                        KONDITION = "ZPDA",
                        KONDVALUE = "0.00"
                    };
                    E1WPB03s.Add(ze1wpb03);

                    
                    ze1wpb03 = new SAPVentas.ZE1WPB01.ZE1WPB02.E1WPB03
                    {
                        VORZEICHEN = MontoPos,
                        KONDITION = "ZPRB",
                        KONDVALUE = ((Math.Abs(payment.amount)) / 1.16m).ToString("F2")
                    };
                    E1WPB03s.Add(ze1wpb03);

                    // Every payment line uses the same constant item number. The padding below
                    // turns "58805" into "000058805".
                    string PLUSAP = "58805";

                    if (PLUSAP.Length > 9)
                    {
                        PLUSAP = PLUSAP.Substring(PLUSAP.Length - 9);
                    }
                    else if (PLUSAP.Length < 9)
                    {
                        while (PLUSAP.Length < 9)
                        {
                            PLUSAP = "0" + PLUSAP;
                        }
                    }

                    // Each payment is sent as quantity "1". The fiscal id comes from the payment,
                    // not from the invoice.
                    var podetail = new SAPVentas.ZE1WPB01.ZE1WPB02
                    {

                        QUALARTNR = "006",
                        ARTNR = PLUSAP,
                        VORZEICHEN = MontoNeg,
                        MENGE = "1",
                        ARTNR_LONG = payment.FiscalIdLayaway,
                        e1wpb03 = E1WPB03s
                    };
                    ZE1WPB02s.Add(podetail);
                }
            }

            if (hubodetalles)
            {
                // Unlike PrepareInvoice2Send, a seller is always required here whenever at least
                // one payment is sent.
                if (invoice.soldBy == null)
                {
                    throw new Exception("ERROR: La venta: " + invoice.invoiceNumber + " no cuenta con vendedor, es necesario darlo de alta manualmente sobre la misma venta.");
                }
                List<SAPVentas.ZE1WPB01> ZE1WPB01s = new List<SAPVentas.ZE1WPB01>();
                // The date is the time the document is built, not a date taken from the invoice or
                // the payment.
                var sapventa = new SAPVentas.ZE1WPB01
                {
                    VORGDATUM = DateTime.Now.ToString("yyyyMMdd"),
                    KASSIERER = invoice.soldBy.ToString(),
                    CSHNAME = invoice.soldBy.UserName,
                    BELEGWAERS = "MXN",
                    POSKURSF = "0.00",
                    ze1wpb02 = ZE1WPB02s
                };
                ZE1WPB01s.Add(sapventa);

                string ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);

                var WPI = new SAPVentas
                {
                    TABNAM = "EDI_DC40",
                    STATUS = "2",
                    DIRECT = "2",
                    RCVPOR = ambiente,
                    RCVPRT = "KU",
                    RCVPRN = NumeroDePosSAP,
                    STDMES = "WPUBON",
                    SNDPOR = "WPUBON",
                    SNDPRT = "KU",
                    SNDPRN = NumeroDePosSAP,
                    MESTYP = "ZWPUBON",
                    IDOCTYP = "ZWPUBON01",
                    ze1wpb01 = ZE1WPB01s,
                    STDVRS = "",
                };

                if (invoice.invoiceTypeAsInt == 2)
                {
                    WPI.STDVRS = "D";
                }

                return WPI;
            }

            return null;
        }

        /// <summary>
        /// Never throws to the caller. Any exception is caught and recorded on venta through ERROR,
        /// errSource, errStackTrace and errTargetSite. On success, venta.RESPONSE holds the
        /// service's return value. Callers must check venta.ERROR after this returns.
        /// </summary>
        public void SendInvoice(SAPVentas venta, string user, string pass)
        {
            try
            {
                string ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);
                // The two branches differ only in the service proxy class: the test proxy or the
                // production proxy. Both build the request from the same
                // Galtefen.JSMS.Business.Ventas types.
                if (ambiente == "SAPUFQ")
                {
                    var serviceSAPDev = new Galtefen.JSMS.Business.Ventas_dev.SI_VENTA_CREACION_OSService();

                    NetworkCredential netCredential = new NetworkCredential();
                    netCredential.UserName = user;
                    netCredential.Password = pass;
                    // The user and password come from RunInterface. The timeout of 60000 is set on
                    // the proxy for each call.
                    serviceSAPDev.Credentials = netCredential;
                    serviceSAPDev.Timeout = 60000;

                    // The local lists are copied into fixed-size proxy arrays sized by Count. The
                    // counters i, k and j fill those arrays in enumeration order.
                    var ze1wpb01s = new Galtefen.JSMS.Business.Ventas.ZE1WPB01[venta.ze1wpb01.Count];
                    int i = 0;
                    foreach (var ze1wpb01 in venta.ze1wpb01)
                    {
                        var ZEB1WPB02MTs = new Galtefen.JSMS.Business.Ventas.ZE1WPB02[ze1wpb01.ze1wpb02.Count];

                        // Every segment the proxy receives has SEGMENT set to "1". The header's
                        // line array is attached after the inner loop fills it.
                        ze1wpb01s[i] = new Galtefen.JSMS.Business.Ventas.ZE1WPB01
                        {
                            SEGMENT = "1",
                            VORGDATUM = ze1wpb01.VORGDATUM,
                            KASSIERER = ze1wpb01.KASSIERER,
                            CSHNAME = ze1wpb01.CSHNAME,
                            BELEGWAERS = ze1wpb01.BELEGWAERS,
                            POSKURSF = ze1wpb01.POSKURSF
                        };

                        int k = 0;
                        foreach (var ze1wpb02 in ze1wpb01.ze1wpb02)
                        {
                            var E1WPB03s = new Galtefen.JSMS.Business.Ventas.E1WPB03[ze1wpb02.e1wpb03.Count];

                            ZEB1WPB02MTs[k] = new Galtefen.JSMS.Business.Ventas.ZE1WPB02
                            {
                                SEGMENT = "1",
                                QUALARTNR = ze1wpb02.QUALARTNR,
                                ARTNR = ze1wpb02.ARTNR,
                                VORZEICHEN = ze1wpb02.VORZEICHEN,
                                MENGE = ze1wpb02.MENGE,
                                ARTNR_LONG = ze1wpb02.ARTNR_LONG
                            };

                            int j = 0;
                            foreach (var ze1wpb03 in ze1wpb02.e1wpb03)
                            {
                                // The conditions are copied in the order PN10, ZPDA, ZPRB, as the
                                // Prepare methods built them.
                                E1WPB03s[j] = new Galtefen.JSMS.Business.Ventas.E1WPB03
                                {
                                    SEGMENT = "1",
                                    VORZEICHEN = ze1wpb03.VORZEICHEN,
                                    KONDITION = ze1wpb03.KONDITION,
                                    KONDVALUE = ze1wpb03.KONDVALUE
                                };
                                j++;
                            }
                            ZEB1WPB02MTs[k].E1WPB03 = E1WPB03s;
                            k++;
                        }
                        ze1wpb01s[i].ZE1WPB02 = ZEB1WPB02MTs;
                        i++;
                    }

                    // The control record copies the SAPVentas header fields, including STDVRS,
                    // which is "D" only for invoiceTypeAsInt 2.
                    var e1dpc40 = new Galtefen.JSMS.Business.Ventas.EDI_DC40
                    {
                        SEGMENT = "1",
                        TABNAM = venta.TABNAM,
                        STATUS = venta.STATUS,
                        DIRECT = venta.DIRECT,
                        IDOCTYP = venta.IDOCTYP,
                        MESTYP = venta.MESTYP,
                        STDVRS = venta.STDVRS,
                        STDMES = venta.STDMES,
                        SNDPOR = venta.SNDPOR,
                        SNDPRT = venta.SNDPRT,
                        SNDPRN = venta.SNDPRN,
                        RCVPOR = venta.RCVPOR,
                        RCVPRT = venta.RCVPRT,
                        RCVPRN = venta.RCVPRN
                    };

                    var ZWPUIC01 = new Galtefen.JSMS.Business.Ventas.ZWPUBON01
                    {
                        BEGIN = "1",
                        EDI_DC40 = e1dpc40,
                        ZE1WPB01 = ze1wpb01s
                    };


                    // The IDoc is wrapped in the outer request type that the service method takes.
                    var ZWJUIC = new Galtefen.JSMS.Business.Ventas.ZWPUBON011
                    {
                        IDOC = ZWPUIC01
                    };

                    try
                    {
                        // The call's return value goes into RESPONSE. If the call throws, the
                        // finally still disposes the proxy and the outer catch records the error.
                        var response = serviceSAPDev.SI_VENTA_CREACION_OS(ZWJUIC);

                        venta.RESPONSE = response.@return;
                    }
                    finally
                    {
                        serviceSAPDev.Dispose();
                    }
                }

                else if (ambiente == "SAPUFP")
                {
                    // Same mapping as the branch above, but sent through the production proxy.
                    var serviceSAPPRO = new Galtefen.JSMS.Business.Ventas.SI_VENTA_CREACION_OSService();

                    NetworkCredential netCredential = new NetworkCredential();
                    netCredential.UserName = user;
                    netCredential.Password = pass;
                    serviceSAPPRO.Credentials = netCredential;
                    serviceSAPPRO.Timeout = 60000;

                    var ze1wpb01s = new Galtefen.JSMS.Business.Ventas.ZE1WPB01[venta.ze1wpb01.Count];
                    int i = 0;
                    foreach (var ze1wpb01 in venta.ze1wpb01)
                    {
                        var ZEB1WPB02MTs = new Galtefen.JSMS.Business.Ventas.ZE1WPB02[ze1wpb01.ze1wpb02.Count];

                        ze1wpb01s[i] = new Galtefen.JSMS.Business.Ventas.ZE1WPB01
                        {
                            SEGMENT = "1",
                            VORGDATUM = ze1wpb01.VORGDATUM,
                            KASSIERER = ze1wpb01.KASSIERER,
                            CSHNAME = ze1wpb01.CSHNAME,
                            BELEGWAERS = ze1wpb01.BELEGWAERS,
                            POSKURSF = ze1wpb01.POSKURSF
                        };

                        int k = 0;
                        foreach (var ze1wpb02 in ze1wpb01.ze1wpb02)
                        {
                            var E1WPB03s = new Galtefen.JSMS.Business.Ventas.E1WPB03[ze1wpb02.e1wpb03.Count];

                            ZEB1WPB02MTs[k] = new Galtefen.JSMS.Business.Ventas.ZE1WPB02
                            {
                                SEGMENT = "1",
                                QUALARTNR = ze1wpb02.QUALARTNR,
                                ARTNR = ze1wpb02.ARTNR,
                                VORZEICHEN = ze1wpb02.VORZEICHEN,
                                MENGE = ze1wpb02.MENGE,
                                ARTNR_LONG = ze1wpb02.ARTNR_LONG
                            };

                            int j = 0;
                            foreach (var ze1wpb03 in ze1wpb02.e1wpb03)
                            {
                                E1WPB03s[j] = new Galtefen.JSMS.Business.Ventas.E1WPB03
                                {
                                    SEGMENT = "1",
                                    VORZEICHEN = ze1wpb03.VORZEICHEN,
                                    KONDITION = ze1wpb03.KONDITION,
                                    KONDVALUE = ze1wpb03.KONDVALUE
                                };
                                j++;
                            }
                            ZEB1WPB02MTs[k].E1WPB03 = E1WPB03s;
                            k++;
                        }
                        ze1wpb01s[i].ZE1WPB02 = ZEB1WPB02MTs;
                        i++;
                    }

                    var e1dpc40 = new Galtefen.JSMS.Business.Ventas.EDI_DC40
                    {
                        SEGMENT = "1",
                        TABNAM = venta.TABNAM,
                        STATUS = venta.STATUS,
                        DIRECT = venta.DIRECT,
                        IDOCTYP = venta.IDOCTYP,
                        MESTYP = venta.MESTYP,
                        STDVRS = venta.STDVRS,
                        STDMES = venta.STDMES,
                        SNDPOR = venta.SNDPOR,
                        SNDPRT = venta.SNDPRT,
                        SNDPRN = venta.SNDPRN,
                        RCVPOR = venta.RCVPOR,
                        RCVPRT = venta.RCVPRT,
                        RCVPRN = venta.RCVPRN
                    };

                    var ZWPUIC01 = new Galtefen.JSMS.Business.Ventas.ZWPUBON01
                    {
                        BEGIN = "1",
                        EDI_DC40 = e1dpc40,
                        ZE1WPB01 = ze1wpb01s
                    };


                    var ZWJUIC = new Galtefen.JSMS.Business.Ventas.ZWPUBON011
                    {
                        IDOC = ZWPUIC01
                    };

                    try
                    {
                        // The call's return value goes into RESPONSE, and the proxy is disposed
                        // whether or not the call succeeds.
                        var response = serviceSAPPRO.SI_VENTA_CREACION_OS(ZWJUIC);

                        venta.RESPONSE = response.@return;
                    }
                    finally
                    {
                        serviceSAPPRO.Dispose();
                    }
                }

            }
            catch (Exception ex)
            {
                // Only errSource goes into the message that processTrasactions throws. The stack
                // trace and target site stay on venta.
                venta.ERROR = true;
                venta.errSource = ex.Source;
                venta.errStackTrace = ex.StackTrace;
                venta.errTargetSite = ex.TargetSite.ToString();
            }
        }

        /// <summary>
        /// Runs for yesterday, the closing day. An exception from RunInterface is logged and swallowed
        /// so the scheduler sees the job as completed.
        /// </summary>
        public Task Execute(IJobExecutionContext context)
        {
            try
            {
                _logger.Info("Job Triggered");
                // Yesterday is formatted with the current culture, and processTrasactions parses
                // it back the same way. The time part is midnight, so the query covers [yesterday
                // 00:00, today 00:00).
                RunInterface(DateTime.Today.AddDays(-1).ToString());
                _logger.Info("Job Done");
            }
            catch (Exception ex)
            {
                // This catch also receives exceptions that processTrasactions rethrows. Invoices
                // committed before the failure stay reported.
                _logger.Error(ex, "Error running SAP Ventas Job");
            }
            return Task.CompletedTask;
        }

    }
}
