/*
 * Sends one day's payment totals to an SAP cash-closing web service and writes the returned value
 * onto the fulfilled invoices and open layaway payments it covered. A Quartz trigger calls
 * Execute, which passes yesterday's date to RunInterface. RunInterface reads the environment, POS
 * number and credentials from system settings and hands them to processTrasactions. That method
 * queries the day's fulfilled invoices and in-progress layaways and folds their in-window payments
 * into one shared TenderType2SendHelper through prepareTendersTypes and prepareTendersTypesLW. It
 * then groups those totals into document segments with PrepareInvoice2Send and sends them with
 * SendInvoice; authorization values are written and the unit of work committed only when
 * SendInvoice leaves ERROR false.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra.Objects;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra
{
    /// <summary>
    /// Runs as a Quartz job. The AppSession passed to the constructor supplies both the settings
    /// read on each run and the unit of work that processTrasactions opens.
    /// </summary>
    public class CorteCajaInterface : IJob
    {
        public int Timeout { get; set; }
        /// <summary>
        /// Kept for the object's lifetime; every settings lookup and the unit of work in this class
        /// go through it.
        /// </summary>
        private AppSession _appSession;
        /// <summary>
        /// Static, so all instances of the job write to the same class logger.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        public CorteCajaInterface(AppSession appSession)
        {
            _appSession = appSession;
        }

        /// <summary>
        /// Fixed display name; it does not change with the environment setting.
        /// </summary>
        public string Name
        {
            get
            {
                return "Ultra Envío de Formas de Pago";
            }
        }

        /// <summary>
        /// Returns null for every location, whatever GUID is passed.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid)
        {
            return null;
        }

        /// <summary>
        /// FechaCierre is a date string that Convert.ToDateTime parses with the current culture.
        /// Its midnight up to the next midnight is the window used by both queries and by the
        /// payment filters. Returns a fixed message when disabled, otherwise whatever
        /// processTrasactions returns.
        /// </summary>
        public string RunInterface(string FechaCierre)
        {
            // The flag defaults to false, so a missing setting disables the interface and nothing
            // is queried or sent.
            if (!_appSession.settings.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, false))
                return "Esta función no está habilitada";

            string NumeroDePosSAP = "";
            string user = "";
            string pass = "";

            var ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);

            // SAPUFQ selects the dev POS number and credentials, and SAPUFP the production ones.
            // Any other value leaves all three as empty strings and processing still goes ahead;
            // SendInvoice then matches neither of its branches either.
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

            _logger.Info("Running Interface CorteCaja");
            _logger.Info("   POS = " + NumeroDePosSAP);
            // Any exception thrown inside processTrasactions (including the one raised on a failed
            // send) propagates to the caller.
            return processTrasactions(NumeroDePosSAP, user, pass, FechaCierre);
        }

        /// <summary>
        /// Builds one document for the whole day rather than one per invoice, so every covered
        /// invoice and layaway payment receives the same response value. Returns the text of the
        /// last caught per-invoice exception, or an empty string if none occurred.
        /// </summary>
        public string processTrasactions(string NumeroDePosSAP, string user, string pass, string FechaCierre)
        {
            // Holds only the most recent caught exception text; earlier errors are overwritten and
            // appear only in the log.
            var result = "";
            // Set when the matching query returns at least one row, even if no payment of those
            // rows falls inside the day window.
            bool doProcess = false;
            bool doProcessLW = false;

            // Changes to invoices and payments persist only through CommitChanges at the end. An
            // exception leaves the using block without a commit.
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Deferred query: each ToList and foreach below runs it again. It selects invoices
                // fulfilled within the day, in Fulfilled state, with no AuthorizationNumber yet,
                // so an invoice stamped with a non-null value is left out of later runs.
                var invoices = uow.Query<Invoice>().Where(c => c.fulfilledDate >= Convert.ToDateTime(FechaCierre) && c.fulfilledDate < Convert.ToDateTime(FechaCierre).AddDays(1) && Convert.ToInt32(c.state) == (int)Invoice.InvoiceState.Fulfilled && c.AuthorizationNumber == null);

                // Shared accumulators for every invoice and payment of the run. TTcollectionItem
                // is the same list object that ends up in TTcollection.tenderTypes, so adding to
                // it extends the collection.
                TenderType2SendHelper TTcollection = new TenderType2SendHelper();
                List<TenderType2SendHelper.TenderType> TTcollectionItem = new List<TenderType2SendHelper.TenderType>();

                if (invoices.ToList().Count > 0)
                {
                    doProcess = true;
                    foreach (Invoice invoice in invoices)
                    {
                        _logger.Info(string.Format("Processing {0} / InvoiceNumber {1}", invoice.gid, invoice.invoiceNumber));
                        _logger.Info("     Sending document...");
                        try
                        {
                            // For a layaway that is now fulfilled, each payment not yet stamped as
                            // a layaway payment is added on its own first. Then
                            // prepareTendersTypes adds the invoice total under code 803.
                            if (Convert.ToInt32(invoice.invoiceType) == (int)Invoice.InvoiceType.Layaway)
                            {
                                foreach (InvoicePayment ip in invoice.payments)
                                {
                                    if(ip.authorizationNumberAsLW == null) { 
                                        _logger.Info(string.Format("Processing {0} / InvoiceNumber LW {1}", invoice.gid, invoice.invoiceNumber));
                                        _logger.Info("     Sending Layaway...");
                                        // A failing payment is logged and its text kept in result;
                                        // the remaining payments and invoices are still processed.
                                        try
                                        {
                                            TTcollection = prepareTendersTypesLW(ip, TTcollection, TTcollectionItem, true, FechaCierre);
                                        }
                                        catch (Exception ex)
                                        {
                                            _logger.Error(ex, "     Error when sending document");
                                            result = ex.ToString();
                                        }
                                    }
                                    
                                }
                            }
                            // lw is false here, so prepareTendersTypes applies its layaway
                            // override and sends the invoice total instead of the individual
                            // payments.
                            TTcollection = prepareTendersTypes(invoice, TTcollection, TTcollectionItem, false, FechaCierre);
                        }
                        catch (Exception ex)
                        {
                            // The invoice's error is recorded and the loop moves on to the next
                            // invoice.
                            _logger.Error(ex, "     Error when sending document");
                            result = ex.ToString();
                        }
                    }
                }

                // Second query: layaways still InProgress, modified within the day, with no
                // AuthorizationNumber. Their payments are sent individually because the invoice
                // itself is not closed.
                var invoicesLW = uow.Query<Invoice>().Where(c => c.modifiedTime >= Convert.ToDateTime(FechaCierre) && c.modifiedTime < Convert.ToDateTime(FechaCierre).AddDays(1) && Convert.ToInt32(c.state) == (int)Invoice.InvoiceState.InProgress && c.AuthorizationNumber == null && Convert.ToInt32(c.invoiceType) == (int)Invoice.InvoiceType.Layaway);

                if (invoicesLW.ToList().Count > 0)
                {
                    doProcessLW = true;
                    foreach (Invoice invoice in invoicesLW)
                    {
                        foreach (InvoicePayment ip in invoice.payments)
                        {
                            // Skips payments stamped by an earlier run. prepareTendersTypesLW
                            // further drops payments whose postedDate lies outside the day.
                            if (ip.authorizationNumberAsLW == null)
                            {
                                _logger.Info(string.Format("Processing {0} / InvoiceNumber LW {1}", invoice.gid, invoice.invoiceNumber));
                                _logger.Info("     Sending Layaway...");
                                try
                                {
                                    TTcollection = prepareTendersTypesLW(ip, TTcollection, TTcollectionItem, true, FechaCierre);
                                }
                                catch (Exception ex)
                                {
                                    _logger.Error(ex, "     Error when sending document");
                                    result = ex.ToString();
                                }
                            }
                        }
                    }
                }
                // fin SAP silo para LW

                if (doProcess || doProcessLW)
                {
                    // Every entry accumulated above goes into a single document built from the
                    // shared collection.
                    var SAPCorteCaja = PrepareInvoice2Send(TTcollection, NumeroDePosSAP);
                    // SendInvoice does not throw; it reports failure through ERROR and the err
                    // fields of the object it is given.
                    SendInvoice(SAPCorteCaja, user, pass);

                    if (!SAPCorteCaja.ERROR)
                    {
                        if (invoices.ToList().Count > 0)
                        {
                            foreach (Invoice invoice in invoices)
                            {
                                // Re-runs the query and gives every selected invoice the same
                                // response value from the single send.
                                invoice.AuthorizationNumber = SAPCorteCaja.RESPONSE;
                            }
                        }
                       
                        if (invoicesLW.ToList().Count > 0)
                        {
                            foreach (Invoice invoice in invoicesLW)
                            {
                                foreach (InvoicePayment invoicePayment in invoice.payments)
                                {
                                    if (invoicePayment.authorizationNumberAsLW == null)
                                    {
                                        // Only payments still without a value are stamped, so
                                        // values written by earlier runs are kept.
                                        invoicePayment.authorizationNumberAsLW = SAPCorteCaja.RESPONSE;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Throwing here skips CommitChanges, so none of the assignments above are
                        // saved. The exception reaches Execute, where it is logged.
                        throw new Exception("ERROR: " + SAPCorteCaja.errSource);
                    }
                    // Persists the authorization values set in this unit of work.
                    uow.CommitChanges();
                    return result;
                }
                else
                {
                    // Reached when both queries returned no rows; nothing is sent or committed.
                    return "No hay formas de pago por procesar.";
                }
            }
        }

        /// <summary>
        /// Adds each payment of the invoice posted within the day to the shared collection and
        /// returns the collection. The caller must keep the return value, because the method may
        /// replace the collection object.
        /// </summary>
        public TenderType2SendHelper prepareTendersTypes(Invoice invoice, TenderType2SendHelper TTcollection, List<TenderType2SendHelper.TenderType> TTcollectionItem, bool lw, string FechaCierre)
        {
            string fiscalCode = "";
            // Once set, the loop stops after the current payment, so a layaway total is added only
            // once however many of its payments fall in the window.
            bool increarseAmount = false;
            foreach (InvoicePayment invoicePayment in invoice.payments)
            {
                // Payments posted outside the day are skipped and contribute nothing.
                if (invoicePayment.postedDate >= Convert.ToDateTime(FechaCierre) && invoicePayment.postedDate < Convert.ToDateTime(FechaCierre).AddDays(1))
                {
                    string currency = "MXN";
                    string code = invoicePayment.TenderType.Code;
                    // The F2 round trip rounds to two decimals; both ToString and
                    // Convert.ToDecimal use the current culture, so the separator matches.
                    decimal amount = Convert.ToDecimal(invoicePayment.amount.ToString("F2"));
                    fiscalCode = invoicePayment.TenderType.FiscalCode;
                    // Layaway override when called with lw false: the first in-window payment
                    // becomes one entry of code 803, Z000, MXN carrying the invoice total. For
                    // example, a 1000.00 layaway with payments of 300.00 and 700.00 both posted
                    // that day yields a single 1000.00 entry.
                    if (Convert.ToInt32(invoice.invoiceType) == (int)Invoice.InvoiceType.Layaway && !lw)
                    {
                        code = "803";
                        currency = "MXN";
                        amount = Convert.ToDecimal(invoice.total.ToString("F2"));
                        fiscalCode = "Z000";
                        increarseAmount = true;
                    }
                    else
                    {
                        // Foreign-currency payments are recorded in their own currency and foreign
                        // amount, not the peso amount.
                        if (invoicePayment.ForeignCurrencyCode != null)
                        {
                            currency = invoicePayment.ForeignCurrencyCode;
                            amount = Convert.ToDecimal(invoicePayment.ForeignCurrencyAmount.ToString("F2"));
                        }
                    }


                    // si es pago en pesos con efectivo o tc
                    // si es pago en dolares (dolar americano) con efectivo o tc
                    // si es pago en dolares (dolar canadiense) con efectivo o tc
                    if (fiscalCode == "Z000" && currency == "USD") { fiscalCode = "Z001"; }

                    // si es pago en euros con efectivo o tc
                    else if (fiscalCode == "Z000" && currency == "EUR") { fiscalCode = "Z001"; code = "809"; }

                    // formar este helper de tipos y montos
                    TenderType2SendHelper.TenderType TT = new TenderType2SendHelper.TenderType();
                    // Entries are keyed by FiscalCode, Code and Moneda. After the remapping above,
                    // a Z000 tender paid in EUR becomes Z001/809/EUR, so all EUR payments of Z000
                    // tenders merge into one entry whatever their original code.
                    TT.FiscalCode = fiscalCode;
                    TT.Code = code;
                    TT.Moneda = currency;
                    TT.amount = amount;

                    // A null list means this is the first entry of the run.
                    if (TTcollection.tenderTypes != null)
                    {
                        bool itemExist = false;
                        foreach (TenderType2SendHelper.TenderType t in TTcollection.tenderTypes)
                        {
                            if ((t.FiscalCode == TT.FiscalCode) && (t.Code == TT.Code) && (t.Moneda == TT.Moneda))
                            {
                                // Merges into the existing entry; for example, two Z000 MXN
                                // payments of 100.00 and 50.50 with the same code give one entry
                                // of 150.50.
                                t.amount = t.amount + TT.amount;
                                itemExist = true;
                                break;
                            }
                        }
                        if (!itemExist)
                        {
                            // Adds to the shared list. The reassignment points tenderTypes at the
                            // same list object again.
                            TTcollectionItem.Add(TT);
                            TTcollection.tenderTypes = TTcollectionItem;
                        }

                    }
                    else
                    {
                        TTcollectionItem.Add(TT);
                        // Replaces the helper with a new one whose list is the shared list.
                        // Callers see the change only through the return value.
                        TTcollection = new TenderType2SendHelper();
                        TTcollection.tenderTypes = TTcollectionItem;
                    }
                }
                // Placed outside the date check, so it only ends the loop after the override has
                // actually fired.
                if (increarseAmount) { break; }
            }
            // Returns either the same helper that was passed in or the new one created above.
            return TTcollection;
        }

        /// <summary>
        /// Single-payment variant used for layaway payments. It applies the same window, rounding,
        /// currency and Z000-to-Z001 rules, but never substitutes the invoice total.
        /// </summary>
        public TenderType2SendHelper prepareTendersTypesLW(InvoicePayment ip, TenderType2SendHelper TTcollection, List<TenderType2SendHelper.TenderType> TTcollectionItem, bool lw, string FechaCierre)
        {
            string fiscalCode = "";
            // A payment outside the day leaves the collection unchanged and it is returned as
            // passed in.
            if (ip.postedDate >= Convert.ToDateTime(FechaCierre) && ip.postedDate < Convert.ToDateTime(FechaCierre).AddDays(1))
            {
                string currency = "MXN";
                string code = ip.TenderType.Code;
                decimal amount = Convert.ToDecimal(ip.amount.ToString("F2"));
                fiscalCode = ip.TenderType.FiscalCode;
                // A foreign payment carries its own currency code and foreign amount.
                if (ip.ForeignCurrencyCode != null)
                {
                    currency = ip.ForeignCurrencyCode;
                    amount = Convert.ToDecimal(ip.ForeignCurrencyAmount.ToString("F2"));
                }

                // si es pago en pesos con efectivo o tc
                // si es pago en dolares (dolar americano) con efectivo o tc
                // si es pago en dolares (dolar canadiense) con efectivo o tc
                if (fiscalCode == "Z000" && currency == "USD") { fiscalCode = "Z001"; }

                // si es pago en euros con efectivo o tc
                else if (fiscalCode == "Z000" && currency == "EUR") { fiscalCode = "Z001"; code = "809"; }

                // formar este helper de tipos y montos
                TenderType2SendHelper.TenderType TT = new TenderType2SendHelper.TenderType();
                // Same FiscalCode, Code, Moneda key as prepareTendersTypes, so entries from both
                // methods merge with each other.
                TT.FiscalCode = fiscalCode;
                TT.Code = code;
                TT.Moneda = currency;
                TT.amount = amount;

                // A null list means nothing has been accumulated yet in this run.
                if (TTcollection.tenderTypes != null)
                {
                    bool itemExist = false;
                    foreach (TenderType2SendHelper.TenderType t in TTcollection.tenderTypes)
                    {
                        if ((t.FiscalCode == TT.FiscalCode) && (t.Code == TT.Code) && (t.Moneda == TT.Moneda))
                        {
                            // Merged amounts are summed; each part was already rounded to two
                            // decimals.
                            t.amount = t.amount + TT.amount;
                            itemExist = true;
                            break;
                        }
                    }
                    if (!itemExist)
                    {
                        TTcollectionItem.Add(TT);
                        TTcollection.tenderTypes = TTcollectionItem;
                    }

                }
                else
                {
                    TTcollectionItem.Add(TT);
                    // Creates a new helper around the shared list; processTrasactions keeps it by
                    // assigning the return value.
                    TTcollection = new TenderType2SendHelper();
                    TTcollection.tenderTypes = TTcollectionItem;
                }
            }
            return TTcollection;
        }

        /// <summary>
        /// Makes three passes over the accumulated entries. Each pass that finds matching entries
        /// produces one E1WPF01 group of E1WPF02 lines closed by a 900 total line, and all groups
        /// are wrapped in one document header.
        /// </summary>
        public SAPCorteCaja PrepareInvoice2Send(TenderType2SendHelper TTcollection, string NumeroDePosSAP)
        {
            SAPCorteCaja sapCorteCaja = null;
            List<SAPCorteCaja.E1WPF01> E1WPF01 = new List<SAPCorteCaja.E1WPF01>();

            // Becomes true only for the third pass, which takes just the EUR entries.
            bool doEURforExchange = false; //bandera para saber si se va a hacer el exchange de EUR y MXN
            // Processing type of the current pass: Z000 on the first pass, Z001 afterwards.
            var vorgart = "Z000";//Z000 Z001
            // Pass 0 takes non-EUR Z000 entries, pass 1 takes non-EUR Z001 entries, and pass 2
            // takes EUR Z001 entries. An entry whose FiscalCode is neither Z000 nor Z001 is never
            // sent.
            for (int counter = 0; counter < 3; counter++)
            {

            
            // Line list, total and currency are reset per pass, so each group totals only its own
            // lines.
            List<SAPCorteCaja.E1WPF01.E1WPF02> E1WPF02 = new List<SAPCorteCaja.E1WPF01.E1WPF02>();
            bool itemAdded = false;
            decimal totalAmount = 0;
            // Currency of the last entry added in the pass; it becomes the currency of the 900
            // line.
            string currIT = "";
            foreach (TenderType2SendHelper.TenderType tt in TTcollection.tenderTypes)
            {
                if (doEURforExchange)
                {
                    if (vorgart == tt.FiscalCode)
                    {
                        // EUR pass: each EUR entry is copied as one line with its amount
                        // unchanged.
                        if (tt.Moneda == "EUR")
                        {
                                SAPCorteCaja.E1WPF01.E1WPF02 e1wpf = new SAPCorteCaja.E1WPF01.E1WPF02()
                                {
                                    POSNR = tt.Code,
                                    ZUONR = "",
                                    KNTOBJECT = "",
                                    WRBTR = tt.amount.ToString("F2"),
                                    WAERS = tt.Moneda
                                };
                                E1WPF02.Add(e1wpf);
                                itemAdded = true;
                                // Adds the entry's amount to this group's running total for the
                                // 900 line.
                                totalAmount = totalAmount + Convert.ToDecimal(tt.amount.ToString("F2"));
                                currIT = tt.Moneda;
                            }
                    }
                }
                else
                {
                    if (vorgart == tt.FiscalCode)
                    {
                        // EUR entries are left out of the first two passes and handled only in the
                        // EUR pass.
                        if (tt.Moneda == "EUR")
                        {
                        }
                        else
                        {
                            SAPCorteCaja.E1WPF01.E1WPF02 e1wpf;
                            decimal amount = tt.amount;
                                // Z000 entries with code 802 or 803 are split into a net line and
                                // a tax line with code 858. For example, 50.00 / 1.16 gives
                                // 43.1034..., sent as 43.10, and the remainder 6.8965... is sent
                                // as 6.90.
                                if (tt.FiscalCode == "Z000" && (tt.Code == "802" || tt.Code == "803"))
                                {
                                        amount = tt.amount / 1.16m;
                                        e1wpf = new SAPCorteCaja.E1WPF01.E1WPF02()
                                        {
                                            POSNR = tt.Code,
                                            ZUONR = "",
                                            KNTOBJECT = "",
                                            WRBTR = amount.ToString("F2"),
                                            WAERS = tt.Moneda
                                        };
                                        E1WPF02.Add(e1wpf);

                                        // The tax is computed from the unrounded net value, so in
                                        // the example the two rounded lines still add up to 50.00.
                                        decimal amountTasa = tt.amount - amount;

                                        e1wpf = new SAPCorteCaja.E1WPF01.E1WPF02()
                                        {
                                            POSNR = "858",
                                            ZUONR = "",
                                            KNTOBJECT = "",
                                            WRBTR = amountTasa.ToString("F2"),
                                            WAERS = tt.Moneda
                                        };
                                        E1WPF02.Add(e1wpf);
                                }
                                else
                                {
                                 // Every other entry goes out as a single line with its full
                                 // amount.
                                 e1wpf = new SAPCorteCaja.E1WPF01.E1WPF02()
                                {
                                    POSNR = tt.Code,
                                    ZUONR = "",
                                    KNTOBJECT = "",
                                    WRBTR = amount.ToString("F2"),
                                    WAERS = tt.Moneda
                                };
                                E1WPF02.Add(e1wpf);
                                }

                            itemAdded = true;
                            // The total uses the gross amount, so the 900 line matches the sum of
                            // the net and tax lines.
                            totalAmount = totalAmount + Convert.ToDecimal(tt.amount.ToString("F2"));
                            currIT = tt.Moneda;
                        }
                    }
                }
            }
            // The closing 900 line carries the POS number in ZUONR and KNTOBJECT and the pass
            // total in currIT.
            if (itemAdded)
            {
                SAPCorteCaja.E1WPF01.E1WPF02 e1wpf = new SAPCorteCaja.E1WPF01.E1WPF02()
                {
                    POSNR = "900",
                    ZUONR = NumeroDePosSAP,
                    KNTOBJECT = NumeroDePosSAP,
                    WRBTR = totalAmount.ToString("F2"),
                    WAERS = currIT
                };
                E1WPF02.Add(e1wpf);
            }

            string debugString = "";
            foreach (SAPCorteCaja.E1WPF01.E1WPF02 val in E1WPF02)
            {
                debugString = debugString + "e1WPF02\n"
                + "POSNR = " + val.POSNR + "\n"
                + "ZUONR = " + val.ZUONR + "\n"
                + "KNTOBJECT = " + val.KNTOBJECT + "\n"
                + "WRBTR = " + val.WRBTR + "\n"
                + "WAERS = " + val.WAERS + "\n\n";
            }

            // A pass with no matching entries adds no group, so the document holds at most three
            // groups.
            if (itemAdded)
            {
                // Dated with the current clock rather than FechaCierre, so the scheduled run for
                // yesterday carries the date on which it runs.
                SAPCorteCaja.E1WPF01 e1wpf1 = new SAPCorteCaja.E1WPF01()
                {
                    VORGDATUM = DateTime.Now.ToString("yyyyMMdd"),
                    BONNUMMER = DateTime.Now.ToString("yyyyMMdd"),
                    VORGANGART = vorgart,
                    e1wpb02 = E1WPF02
                };
                E1WPF01.Add(e1wpf1);

                foreach (SAPCorteCaja.E1WPF01 val in E1WPF01)
                {
                    debugString = debugString + "zE1WPB01\n"
                    + "VORGDATUM = " + val.VORGDATUM + "\n"
                    + "BONNUMMER = " + val.BONNUMMER + "\n"
                    + "VORGANGART = " + val.VORGANGART + "\n\n";
                }
            }

                // Advances the pass state: after pass 0 vorgart becomes Z001, after pass 1 the EUR
                // flag turns on, and pass 2 then finds both already set.
                if (vorgart == "Z001")
                {
                    doEURforExchange = true;
                }
                else
                {
                    vorgart = "Z001";
                }
            } //fin for para hacer envio de Z000, Z001 y Z001 en EUR

            // The environment setting also becomes the receiver port of the header.
            var ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);
            if (E1WPF01 != null)
            {
                // Constant header values; the sender and receiver partner numbers are both the POS
                // number.
                sapCorteCaja = new SAPCorteCaja()
                {
                    TABNAM = "EDI_DC40",
                    STATUS = "2",
                    DIRECT = "2",
                    IDOCTYP = "WPUFIB01",
                    MESTYP = "WPUFIB",
                    STDMES = "WPUFIB",
                    SNDPOR = "WPUFIB",
                    SNDPRT = "KU",
                    SNDPRN = NumeroDePosSAP,
                    RCVPOR = ambiente,
                    RCVPRT = "KU",
                    RCVPRN = NumeroDePosSAP,

                    e1wpb01 = E1WPF01
                };
            }

            // The document may contain an empty group list if no pass matched anything.
            return sapCorteCaja;
        }

        /// <summary>
        /// Builds a document for a single invoice: one line per payment using the tender code and
        /// payment amount, one 900 line with the invoice total in MXN, and a single Z000 group
        /// dated by the invoice's fulfilledDate.
        /// </summary>
        public SAPCorteCaja PrepareInvoice2Send(Invoice invoice, string NumeroDePosSAP, bool isLayaway)
        {
            List<SAPCorteCaja.E1WPF01.E1WPF02> E1WPF02 = new List<SAPCorteCaja.E1WPF01.E1WPF02>();

            foreach (InvoicePayment invoicePayment in invoice.payments)
            {
                string currency = "MXN";
                if (invoicePayment.ForeignCurrencyCode != null)
                {
                    currency = invoicePayment.ForeignCurrencyCode;
                }

                SAPCorteCaja.E1WPF01.E1WPF02 e1wpf = new SAPCorteCaja.E1WPF01.E1WPF02()
                {
                    POSNR = invoicePayment.TenderType.Code,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = invoicePayment.amount.ToString("F2"),
                    WAERS = currency
                };
                E1WPF02.Add(e1wpf);
            }

            // The total line always uses MXN and invoice.total, whatever currencies the payment
            // lines carry.
            SAPCorteCaja.E1WPF01.E1WPF02 e1wpf2 = new SAPCorteCaja.E1WPF01.E1WPF02()
            {
                POSNR = "900",
                ZUONR = NumeroDePosSAP,
                KNTOBJECT = NumeroDePosSAP,
                WRBTR = invoice.total.ToString("F2"),
                WAERS = "MXN"
            };
            E1WPF02.Add(e1wpf2);

            List<SAPCorteCaja.E1WPF01> E1WPF01 = new List<SAPCorteCaja.E1WPF01>();

            SAPCorteCaja.E1WPF01 e1wpf1 = new SAPCorteCaja.E1WPF01()
            {
                VORGDATUM = invoice.fulfilledDate.ToString("yyyyMMdd"),
                BONNUMMER = invoice.fulfilledDate.ToString("yyyyMMdd"),
                VORGANGART = "Z000",
                e1wpb02 = E1WPF02
            };
            E1WPF01.Add(e1wpf1);

            var ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);
            // Same header constants as the collection-based overload.
            SAPCorteCaja sapCorteCaja = new SAPCorteCaja()
            {
                TABNAM = "EDI_DC40",
                STATUS = "2",
                DIRECT = "2",
                IDOCTYP = "WPUFIB01",
                MESTYP = "WPUFIB",
                STDMES = "WPUFIB",
                SNDPOR = "WPUFIB",
                SNDPRT = "KU",
                SNDPRN = NumeroDePosSAP,
                RCVPOR = ambiente,
                RCVPRT = "KU",
                RCVPRN = NumeroDePosSAP,

                e1wpb01 = E1WPF01
            };

            return sapCorteCaja;
        }

        /// <summary>
        /// Converts the document into the web-service proxy types and posts it. Any exception is
        /// caught and reported through ERROR and the err fields, which processTrasactions checks
        /// after the call.
        /// </summary>
        public void SendInvoice(SAPCorteCaja corteCaja, string user, string pass)
        {
            try
            {
                var ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);
                if (ambiente == "SAPUFQ")
                {
                    CorteCaja_dev.SI_CAJA_CREACION_OSService sap = new CorteCaja_dev.SI_CAJA_CREACION_OSService();
                    NetworkCredential credenciales = new NetworkCredential();
                    credenciales.UserName = user;
                    credenciales.Password = pass;
                    sap.Credentials = credenciales;
                    sap.Timeout = 60000;

                    // por cada renglon de corte caja
                    CorteCaja.E1WPF01[] wpf01 = new CorteCaja.E1WPF01[corteCaja.e1wpb01.Count];
                    var counter = 0;
                    foreach (SAPCorteCaja.E1WPF01 e1wpf01 in corteCaja.e1wpb01)
                    {
                        CorteCaja.E1WPF02[] wpf02 = new CorteCaja.E1WPF02[e1wpf01.e1wpb02.Count];

                        wpf01[counter] = new CorteCaja.E1WPF01()
                        {
                            SEGMENT = "1",
                            VORGDATUM = e1wpf01.VORGDATUM,
                            BONNUMMER = e1wpf01.BONNUMMER,
                            VORGANGART = e1wpf01.VORGANGART
                        };
                        var counter2 = 0;
                        foreach (SAPCorteCaja.E1WPF01.E1WPF02 e1wpf02 in e1wpf01.e1wpb02)
                        {
                            wpf02[counter2] = new CorteCaja.E1WPF02()
                            {
                                SEGMENT = "1",
                                POSNR = e1wpf02.POSNR,
                                ZUONR = e1wpf02.ZUONR,
                                KNTOBJECT = e1wpf02.KNTOBJECT,
                                WRBTR = e1wpf02.WRBTR,
                                WAERS = e1wpf02.WAERS
                            };
                            counter2++;
                        }
                        wpf01[counter].E1WPF02 = wpf02;
                        counter++;
                    }

                    // fin por cada renglon de corte caja
                    CorteCaja.EDI_DC40 datos = new CorteCaja.EDI_DC40();
                    datos.SEGMENT = "1";
                    datos.TABNAM = corteCaja.TABNAM;
                    datos.STATUS = corteCaja.STATUS;
                    datos.DIRECT = corteCaja.DIRECT;
                    datos.IDOCTYP = corteCaja.IDOCTYP;
                    datos.MESTYP = corteCaja.MESTYP;
                    datos.STDMES = corteCaja.STDMES;
                    datos.SNDPOR = corteCaja.SNDPOR;
                    datos.SNDPRT = corteCaja.SNDPRT;
                    datos.SNDPRN = corteCaja.SNDPRN;
                    datos.RCVPOR = corteCaja.RCVPOR;
                    datos.RCVPRT = corteCaja.RCVPRT;
                    datos.RCVPRN = corteCaja.RCVPRN;

                    CorteCaja.WPUFIB01 wpufbi = new CorteCaja.WPUFIB01();
                    wpufbi.BEGIN = "1";
                    wpufbi.EDI_DC40 = datos;
                    wpufbi.E1WPF01 = wpf01;

                    CorteCaja.WPUFIB011 ins = new CorteCaja.WPUFIB011();
                    ins.IDOC = wpufbi;
                    sap.Dispose();
                    corteCaja.RESPONSE = null;
                }
                else if (ambiente == "SAPUFP")
                {
                    // Production client: authenticated with the user and password passed in from
                    // the settings.
                    CorteCaja.SI_CAJA_CREACION_OSService sap = new CorteCaja.SI_CAJA_CREACION_OSService();
                    NetworkCredential credenciales = new NetworkCredential();
                    credenciales.UserName = user;
                    credenciales.Password = pass;
                    sap.Credentials = credenciales;
                    sap.Timeout = 60000;

                    // por cada renglon de corte caja
                    CorteCaja.E1WPF01[] wpf01 = new CorteCaja.E1WPF01[corteCaja.e1wpb01.Count];
                    var counter = 0;
                    foreach (SAPCorteCaja.E1WPF01 e1wpf01 in corteCaja.e1wpb01)
                    {
                        CorteCaja.E1WPF02[] wpf02 = new CorteCaja.E1WPF02[e1wpf01.e1wpb02.Count];

                        // Each group is copied with SEGMENT set to "1"; its lines are attached
                        // after the inner loop fills them.
                        wpf01[counter] = new CorteCaja.E1WPF01()
                        {
                            SEGMENT = "1",
                            VORGDATUM = e1wpf01.VORGDATUM,
                            BONNUMMER = e1wpf01.BONNUMMER,
                            VORGANGART = e1wpf01.VORGANGART
                        };
                        var counter2 = 0;
                        foreach (SAPCorteCaja.E1WPF01.E1WPF02 e1wpf02 in e1wpf01.e1wpb02)
                        {
                            wpf02[counter2] = new CorteCaja.E1WPF02()
                            {
                                SEGMENT = "1",
                                POSNR = e1wpf02.POSNR,
                                ZUONR = e1wpf02.ZUONR,
                                KNTOBJECT = e1wpf02.KNTOBJECT,
                                WRBTR = e1wpf02.WRBTR,
                                WAERS = e1wpf02.WAERS
                            };
                            counter2++;
                        }
                        wpf01[counter].E1WPF02 = wpf02;
                        counter++;
                    }

                    // fin por cada renglon de corte caja
                    CorteCaja.EDI_DC40 datos = new CorteCaja.EDI_DC40();
                    // The header is copied field by field from the document with SEGMENT set to
                    // "1".
                    datos.SEGMENT = "1";
                    datos.TABNAM = corteCaja.TABNAM;
                    datos.STATUS = corteCaja.STATUS;
                    datos.DIRECT = corteCaja.DIRECT;
                    datos.IDOCTYP = corteCaja.IDOCTYP;
                    datos.MESTYP = corteCaja.MESTYP;
                    datos.STDMES = corteCaja.STDMES;
                    datos.SNDPOR = corteCaja.SNDPOR;
                    datos.SNDPRT = corteCaja.SNDPRT;
                    datos.SNDPRN = corteCaja.SNDPRN;
                    datos.RCVPOR = corteCaja.RCVPOR;
                    datos.RCVPRT = corteCaja.RCVPRT;
                    datos.RCVPRN = corteCaja.RCVPRN;

                    // Wraps the header and groups in the IDoc body, then in the request object
                    // that the service call takes.
                    CorteCaja.WPUFIB01 wpufbi = new CorteCaja.WPUFIB01();
                    wpufbi.BEGIN = "1";
                    wpufbi.EDI_DC40 = datos;
                    wpufbi.E1WPF01 = wpf01;

                    CorteCaja.WPUFIB011 ins = new CorteCaja.WPUFIB011();
                    ins.IDOC = wpufbi;
                    try
                    {
                        // The service's return value becomes RESPONSE, which processTrasactions
                        // writes as the authorization value.
                        CorteCaja.DT_RESPUESTA resp = sap.SI_CAJA_CREACION_OS(ins);
                        corteCaja.RESPONSE = resp.@return;
                    }
                    finally
                    {
                        // The client is disposed even if the call throws; the exception then
                        // reaches the outer catch.
                        sap.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                // Marks the failure; processTrasactions includes errSource in the exception it
                // throws.
                corteCaja.ERROR = true;
                corteCaja.errSource = ex.Source;
                corteCaja.errStackTrace = ex.StackTrace;
                corteCaja.errTargetSite = ex.TargetSite.ToString();
            }
        }

        /// <summary>
        /// Quartz entry point. It contains no await, so the whole run completes before the returned
        /// task does. Exceptions are logged and not rethrown, and the message returned by
        /// RunInterface is discarded.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                _logger.Info("Job Triggered");
                // The scheduled run closes yesterday, the closing day (an empty date does not parse).
                RunInterface(DateTime.Today.AddDays(-1).ToString());

                _logger.Info("Job Done");
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Error running SAP Corte Caja Job");
            }
        }

    }

}
