/*
 * Totals one day's payments on fulfilled invoices by payment type, turns a set of per-tender
 * amounts into a multi-currency closing document, and posts that document to a remote web service.
 * RunArqueo parses the day text and hands it to processTrasactions, which reads invoices through a
 * unit of work opened from the shared AppSession and adds each payment into a FormasPagoCorteCaja.
 * PrepareData2Send works from a FormasPago value instead, whose entries carry Amount, Pos and
 * Moneda, and returns the SAPCorteCaja that SendInvoice takes. SendInvoice copies that object into
 * the generated proxy types chosen by a system setting and writes the reply or the failure back
 * onto it. The AppSession supplies both the settings checks and the unit of work, and the static
 * logger is the only other shared state.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra.Objects;
using Newtonsoft.Json;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.CorteCaja;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using static Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra.Objects.SAPCorteCaja;

namespace Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra
{
    /// <summary>
    /// Each instance holds only the session it was given, so the three operations share no other
    /// instance state and can be called in any order. SendInvoice does need a SAPCorteCaja whose
    /// e1wpb01 list and each group's e1wpb02 list are non-null, as the object returned by
    /// PrepareData2Send has.
    /// </summary>
    public class ArqueoCaja
    {
        /// <summary>
        /// Source of the settings read in processTrasactions and SendInvoice, and of the unit of
        /// work used for the invoice query. It is set once in the constructor and never reassigned
        /// in this class.
        /// </summary>
        private AppSession _appSession;
        /// <summary>
        /// One logger is shared by all instances of this class.
        /// </summary>
        private static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// The session is stored as given. Nothing is read from it until processTrasactions or
        /// SendInvoice runs.
        /// </summary>
        public ArqueoCaja(AppSession appSession)
        {
            this._appSession = appSession;
        }

        /// <summary>
        /// A fixed display label that depends on neither the session nor any setting.
        /// </summary>
        public string Name
        {
            get { return "Ultra Arqueo de Caja"; }
        }

        /// <summary>
        /// This always returns null, whatever location is passed.
        /// </summary>
        public Guid? CloseoutLocation(Guid locationGid) { return null; }

        /// <summary>
        /// Takes the day as text and reports through two out values. On a normal return fpago is
        /// the object built by processTrasactions, and err holds either its error or its returned
        /// message. Convert.ToDateTime is called outside any try, so text it cannot parse raises an
        /// exception that reaches the caller.
        /// </summary>
        public void RunArqueo(string daytoProcess, out FormasPagoCorteCaja fpago, out string err)
        {
            err = "";
            // This object is a placeholder. processTrasactions assigns its own new object to the
            // same out parameter, which replaces this one.
            fpago = new FormasPagoCorteCaja();
            // fechaEnvio uses UTC. Here it is only logged and plays no part in the query or the
            // document.
            string fechaEnvio = DateTime.UtcNow.ToString("ddMMyyyy");
            // Both entries are written through the shared class logger at Info level before the
            // date is parsed, so they appear even when parsing fails.
            _logger.Info("Running Arqueo de Caja Ultra");
            _logger.Info("   FecEnvio = " + fechaEnvio);

            // Convert.ToDateTime parses the text with the current culture and keeps any time part.
            // The query window runs from that instant to the same instant one day later.
            // "2024-03-05 10:00" would therefore cover 10:00 to 10:00 the next day, not the
            // calendar day.
            string result = processTrasactions(Convert.ToDateTime(daytoProcess), out fpago, out err);

            // A non-empty return value replaces whatever processTrasactions put in err. An empty
            // one leaves that err as it was.
            if (!String.IsNullOrEmpty(result))
            {
                err = result;
            }
        }

        /// <summary>
        /// Works in three stages: a settings gate, a query for fulfilled invoices in a one-day
        /// window, then a pass over every payment of every matching invoice. Problems come back in
        /// two ways. The disabled and no-sales cases use the return value and leave err empty,
        /// while an exception thrown inside the query or loops lands in err and the return value
        /// stays empty.
        /// </summary>
        public string processTrasactions(DateTime daytoProcess, out FormasPagoCorteCaja fpago, out string err)
        {
            // Each total starts at zero so that the += steps below can accumulate. The object is
            // assigned before the settings check, so even the early returns hand back a fully
            // zeroed instance.
            fpago = new FormasPagoCorteCaja
            {
                efectivoPesos = 0.0m,
                efectivoUSD = 0.0m,
                efectivoEuros = 0.0m,
                tpvPesosVMReg = 0.0m,
                tpvPesosVMMSI = 0.0m,
                tpvPesosAmexReg = 0.0m,
                tpvPesosAmexMSI = 0.0m,
                otrosUSDTPVInal = 0.0m,
                otrosUSDTrasnferencia = 0.0m,
                otrosUSDPlataformaBBVA = 0.0m,
                otrosUSDApartado = 0.0m,
                otrosPesosPesosUltra = 0.0m,
                otrosPesosCruf = 0.0m,
                otrosPesosApartado = 0.0m,
                otrosPesosCuponFashion = 0.0m,
                otrosPesosTransferencia = 0.0m,
                otrosPesosDepEfectBBVA = 0.0m,
                otrosPesosNetPay = 0.0m,
                otrosPesosMercadoPago = 0.0m,
                otrosPesosPlataformaBBVA = 0.0m,
                creditNote = 0.0m,
                giftCertificate = 0.0m
            };


            err = "";
            // result is never assigned again, so reaching the end of the method always returns an
            // empty string.
            string result = "";


            // When the interface is disabled, fpago stays all zeros and err stays empty. The
            // message comes back as the return value, and RunArqueo copies it into err.
            if (!_appSession.settings.system.getSettingAsBool(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, false))
            {
                // Returned before the unit of work is opened, so a disabled interface reads no
                // invoice data.
                return "Esta función no está habilitada";
            }

            // The using block disposes the unit of work on every path, including the early return
            // for no sales and after a caught exception. This method only queries through it and
            // writes nothing to it.
            using (UnitOfWork uowWrite = _appSession.BeginUnitOfWork())
            {
                // The try covers the query, the count and both loops. An exception while loading
                // payments or their tender types therefore also ends up in err.
                try
                {
                    ///Observacion: La validación del día debe ser en FulfilledDate, sin considerar horas, minutos o segundos, por ello se hará este tipo de 
                    //comparación
                    var invs = uowWrite.Query<Invoice>()
                        .Where(i => i.fulfilledDate >= daytoProcess && i.fulfilledDate < daytoProcess.AddDays(1)
                            && Convert.ToInt32(i.state) == (int)Invoice.InvoiceState.Fulfilled);
                    // Only invoices whose fulfilledDate lies in [daytoProcess, daytoProcess + 1
                    // day) and whose state converts to 30 count. ToList runs the query once for
                    // this check, and the foreach below enumerates it again.
                    if (invs.ToList().Count <= 0)
                    {
                        // Returned from inside the using block, so the unit of work is still
                        // disposed. err and fpago stay as they were initialized.
                        return "No existen ventas en el día seleccionado";
                    }

                    // Each invoice contributes every one of its payments. Invoice-level totals are
                    // not read.
                    foreach (Invoice inv in invs)
                    {
                        // The totals depend only on the payment's method number and, for methods
                        // 3, 4, 5 and 9, on the tender's Code and FiscalCode pair.
                        foreach (InvoicePayment pyMnt in inv.payments)
                        {
                            // Payment methods other than 1, 3, 4, 5 and 9 fall through the switch
                            // and are left out of every total.
                            switch (Convert.ToInt32(pyMnt.method))
                            {
                                /// ***Efectivo
                                case 1:
                                    // Foreign cash in any currency other than USD or EUR matches
                                    // no branch and is not added anywhere.
                                    if (pyMnt.ForeignCurrency == false)
                                    {
                                        // Cash counts the net amount kept: tendered minus change.
                                        // For example, 500.00 tendered with 120.00 change adds
                                        // 380.00.
                                        fpago.efectivoPesos += pyMnt.cpAmountTendered - pyMnt.cpChangeDue;
                                    }
                                    else if (pyMnt.ForeignCurrency == true && pyMnt.ForeignCurrencyCode == "USD")
                                    {
                                        // Same net rule as peso cash, kept in dollar units. No
                                        // exchange rate is applied, so this total is not on the
                                        // same scale as the peso totals.
                                        fpago.efectivoUSD += pyMnt.cpAmountTendered - pyMnt.cpChangeDue;
                                    }
                                    else if (pyMnt.ForeignCurrency == true && pyMnt.ForeignCurrencyCode == "EUR")
                                    {
                                        // Euro cash is summed the same way and kept apart from
                                        // both the peso and dollar totals.
                                        fpago.efectivoEuros += pyMnt.cpAmountTendered - pyMnt.cpChangeDue;
                                    }
                                    break;
                                /// ***Cards
                                case 3:
                                    //Visa/MasterCard
                                    if (pyMnt.TenderType.Code == "817" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        // A card payment is added only when both the tender Code
                                        // and the FiscalCode match. Any other tender under method
                                        // 3 contributes nothing.
                                        fpago.tpvPesosVMReg += pyMnt.amount;
                                    }
                                    //Amex
                                    if (pyMnt.TenderType.Code == "823" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        fpago.tpvPesosAmexReg += pyMnt.amount;
                                    }
                                    // The two tests are separate ifs rather than else-if, but one
                                    // tender cannot hold both codes, so each payment is added at
                                    // most once. tpvPesosVMMSI is not filled anywhere in this
                                    // switch and stays zero.
                                    break;
                                // ***Cards MSI
                                case 4:
                                    //Amex
                                    //6 MSI
                                    if (pyMnt.TenderType.Code == "819" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        // Every instalment tender code listed under method 4 feeds
                                        // the same single total, tpvPesosAmexMSI. The plan length
                                        // does not split it.
                                        fpago.tpvPesosAmexMSI += pyMnt.amount;
                                    }
                                    // Each code test is independent. Because the codes differ, a
                                    // payment matches at most one test and is added once.
                                    if (pyMnt.TenderType.Code == "820" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        fpago.tpvPesosAmexMSI += pyMnt.amount;
                                    }
                                    if (pyMnt.TenderType.Code == "821" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        fpago.tpvPesosAmexMSI += pyMnt.amount;
                                    }
                                    //12 MSI
                                    if (pyMnt.TenderType.Code == "822" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        fpago.tpvPesosAmexMSI += pyMnt.amount;
                                    }
                                    if (pyMnt.TenderType.Code == "825" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        fpago.tpvPesosAmexMSI += pyMnt.amount;
                                    }
                                    break;
                                ///***Otros
                                case 5:
                                    //*Gift Certificate
                                    if (pyMnt.TenderType.Code == "802" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        // Method 5 totals only this one tender code. Other tenders
                                        // under method 5 are dropped.
                                        fpago.giftCertificate += pyMnt.amount;
                                    }
                                    // None of the otrosUSD or otrosPesos totals is assigned in
                                    // this switch, so they stay zero. Under method 5 only gift
                                    // certificates are collected.
                                    break;
                                //*Credit Notes
                                case 9:
                                    //*Credit Notes
                                    if (pyMnt.TenderType.Code == "899" && pyMnt.TenderType.FiscalCode == "Z000")
                                    {
                                        // As with gift certificates, only this code and fiscal
                                        // code pair reaches creditNote.
                                        fpago.creditNote += pyMnt.amount;
                                    }
                                    // Method 9 is the last case and there is no default branch, so
                                    // any other method does nothing.
                                    break;
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // On failure the totals gathered so far stay in fpago. The message goes to err
                    // while the return value stays empty, so RunArqueo keeps this err.
                    _logger.Info("Exception " + e.Message);
                    // Only e.Message is logged and stored. The stack trace is not recorded here.
                    err = e.Message;
                }
            }
            // Reached after the loops finish or after a caught exception. In both cases the return
            // value is empty, so callers have to check err for failures.
            return result;
        }

        /// <summary>
        /// Builds the closing document. Each non-zero payment line becomes one detail row, and a
        /// closing row with POSNR "900" carries that currency's sum. A currency group is added only
        /// when its sum is non-zero. The groups go in the order MXN, USD, EUR.
        /// </summary>
        public SAPCorteCaja PrepareData2Send(FormasPago formasPago, string NumeroDePosSAP, string ambiente)
        {
            SAPCorteCaja sapCorteCaja = null;

            List<SAPCorteCaja.E1WPF01> E1WPF01sMXN = new List<SAPCorteCaja.E1WPF01>();
            // Holds the detail rows of the peso group only. The USD and EUR rows go into their own
            // lists, declared further down.
            List<SAPCorteCaja.E1WPF01.E1WPF02> E1WPF02sMXN = new List<SAPCorteCaja.E1WPF01.E1WPF02>();
            // The sums are decimals, so three rows of 0.10 add to exactly 0.30. Each row's text is
            // rounded to two places with F2, though, so amounts with more decimals can make the
            // closing text differ from the row texts. For example, 0.005 twice shows as rows of
            // 0.01 each but a sum of 0.01.
            decimal amountWRBTR;
            decimal amountWRBTRusd;
            decimal amountWRBTReur;
            amountWRBTR = 0.0M;
            amountWRBTRusd = 0.0M;
            amountWRBTReur = 0.0M;
            SAPCorteCaja.E1WPF01.E1WPF02 E1WPF02MXN = null;

            #region MXN ***********************************************************
            //Efectivo
            if (formasPago.efectivoPesos.Amount != 0.0M)
            {
                // Each row copies Pos, Amount and Moneda from one FormasPago entry. WRBTR uses the
                // F2 format, which follows the current culture: 1234.5 becomes 1234.50 under a
                // culture with a dot separator and 1234,50 under one with a comma.
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.efectivoPesos.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.efectivoPesos.Amount.ToString("F2"),
                    WAERS = formasPago.efectivoPesos.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                // amountWRBTR adds up exactly the rows placed in E1WPF02sMXN. Together they let
                // the "900" row equal the sum of the rows above it.
                amountWRBTR += formasPago.efectivoPesos.Amount;
            }
            // Rows follow the order of these if blocks, not the order of their Pos values, so
            // reordering the blocks changes the order of rows in the document.
            if (formasPago.tpvPesosVMReg.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.tpvPesosVMReg.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.tpvPesosVMReg.Amount.ToString("F2"),
                    WAERS = formasPago.tpvPesosVMReg.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.tpvPesosVMReg.Amount;
            }
            if (formasPago.tpvPesosAmexReg.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.tpvPesosAmexReg.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.tpvPesosAmexReg.Amount.ToString("F2"),
                    WAERS = formasPago.tpvPesosAmexReg.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.tpvPesosAmexReg.Amount;
            }
            // FormasPagoCorteCaja has one tpvPesosAmexMSI total, but FormasPago has separate
            // entries from tpvPesosAmex3MSI through tpvPesosAmex24MSI. Each non-zero entry becomes
            // its own row.
            if (formasPago.tpvPesosAmex3MSI.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.tpvPesosAmex3MSI.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.tpvPesosAmex3MSI.Amount.ToString("F2"),
                    WAERS = formasPago.tpvPesosAmex3MSI.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.tpvPesosAmex3MSI.Amount;
            }
            if (formasPago.tpvPesosAmex6MSI.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.tpvPesosAmex6MSI.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.tpvPesosAmex6MSI.Amount.ToString("F2"),
                    WAERS = formasPago.tpvPesosAmex6MSI.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.tpvPesosAmex6MSI.Amount;
            }
            if (formasPago.tpvPesosAmex12MSI.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.tpvPesosAmex12MSI.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.tpvPesosAmex12MSI.Amount.ToString("F2"),
                    WAERS = formasPago.tpvPesosAmex12MSI.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.tpvPesosAmex12MSI.Amount;
            }
            if (formasPago.tpvPesosAmex18MSI.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.tpvPesosAmex18MSI.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.tpvPesosAmex18MSI.Amount.ToString("F2"),
                    WAERS = formasPago.tpvPesosAmex18MSI.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.tpvPesosAmex18MSI.Amount;
            }
            if (formasPago.tpvPesosAmex24MSI.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.tpvPesosAmex24MSI.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.tpvPesosAmex24MSI.Amount.ToString("F2"),
                    WAERS = formasPago.tpvPesosAmex24MSI.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.tpvPesosAmex24MSI.Amount;
            }
            if (formasPago.otrosPesosPesosUltra.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosPesosUltra.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosPesosUltra.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosPesosUltra.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosPesosUltra.Amount;
            }
            if (formasPago.otrosPesosCruf.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosCruf.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosCruf.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosCruf.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosCruf.Amount;
            }
            // The test is != 0, so a negative entry also produces a row and lowers amountWRBTR.
            // With efectivoPesos at 100 and this entry at -100, both rows are built, but the sum
            // is 0, so the peso group is left out entirely.
            if (formasPago.otrosPesosApartado.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosApartado.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosApartado.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosApartado.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosApartado.Amount;
            }
            if (formasPago.otrosPesosCuponFashion.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosCuponFashion.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosCuponFashion.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosCuponFashion.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosCuponFashion.Amount;
            }
            if (formasPago.otrosPesosTransferencia.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosTransferencia.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosTransferencia.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosTransferencia.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosTransferencia.Amount;
            }
            if (formasPago.otrosPesosDepEfectBBVA.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosDepEfectBBVA.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosDepEfectBBVA.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosDepEfectBBVA.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosDepEfectBBVA.Amount;
            }
            if (formasPago.otrosPesosNetPay.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosNetPay.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosNetPay.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosNetPay.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosNetPay.Amount;
            }
            if (formasPago.otrosPesosMercadoPago.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosMercadoPago.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosMercadoPago.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosMercadoPago.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosMercadoPago.Amount;
            }
            if (formasPago.otrosPesosPlataformaBBVA.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosPesosPlataformaBBVA.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosPesosPlataformaBBVA.Amount.ToString("F2"),
                    WAERS = formasPago.otrosPesosPlataformaBBVA.Moneda
                };
                E1WPF02sMXN.Add(E1WPF02MXN);
                amountWRBTR += formasPago.otrosPesosPlataformaBBVA.Amount;
            }
            #endregion

            //PESOS
            if (amountWRBTR != 0.0M)
            {
                // The total row is added after the detail rows, so it always comes last in the
                // group. ZUONR and KNTOBJECT carry the POS number only on this row.
                SAPCorteCaja.E1WPF01.E1WPF02 E1WPF02t = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = "900",
                    ZUONR = NumeroDePosSAP,
                    KNTOBJECT = NumeroDePosSAP,
                    WRBTR = amountWRBTR.ToString("F2"),
                    WAERS = "MXN"
                };
                E1WPF02sMXN.Add(E1WPF02t);

                // The method takes no day parameter. Both fields get the local date at the moment
                // this runs, written as eight digits with the year first. DateTime.Now is read
                // separately for each field.
                SAPCorteCaja.E1WPF01 E1WPF01MMX = new SAPCorteCaja.E1WPF01
                {
                    VORGDATUM = DateTime.Now.ToString("yyyyMMdd"),
                    BONNUMMER = DateTime.Now.ToString("yyyyMMdd"),
                    VORGANGART = @"Z000",
                    e1wpb02 = E1WPF02sMXN
                };
                // This list gathers the groups of all three currencies despite its name. The USD
                // and EUR groups are appended to it below.
                E1WPF01sMXN.Add(E1WPF01MMX);
            }


            #region USD 
            // The USD group reads four FormasPago entries, so it has at most four detail rows plus
            // its closing row.
            List<SAPCorteCaja.E1WPF01.E1WPF02> E1WPF02sUSD = new List<SAPCorteCaja.E1WPF01.E1WPF02>();
            if (formasPago.efectivoUSD.Amount != 0.0M)
            {
                // The E1WPF02MXN variable is reused for the USD and EUR rows. Each row is a new
                // object, so earlier list entries are not affected.
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.efectivoUSD.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.efectivoUSD.Amount.ToString("F2"),
                    WAERS = formasPago.efectivoUSD.Moneda
                };
                E1WPF02sUSD.Add(E1WPF02MXN);
                amountWRBTRusd += formasPago.efectivoUSD.Amount;
            }
            if (formasPago.otrosUSDTPVInal.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosUSDTPVInal.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosUSDTPVInal.Amount.ToString("F2"),
                    WAERS = formasPago.otrosUSDTPVInal.Moneda
                };
                E1WPF02sUSD.Add(E1WPF02MXN);
                amountWRBTRusd += formasPago.otrosUSDTPVInal.Amount;
            }
            if (formasPago.otrosUSDTrasnferencia.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosUSDTrasnferencia.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosUSDTrasnferencia.Amount.ToString("F2"),
                    WAERS = formasPago.otrosUSDTrasnferencia.Moneda
                };
                E1WPF02sUSD.Add(E1WPF02MXN);
                amountWRBTRusd += formasPago.otrosUSDTrasnferencia.Amount;
            }
            if (formasPago.otrosUSDPlataformaBBVA.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.otrosUSDPlataformaBBVA.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.otrosUSDPlataformaBBVA.Amount.ToString("F2"),
                    WAERS = formasPago.otrosUSDPlataformaBBVA.Moneda
                };
                E1WPF02sUSD.Add(E1WPF02MXN);
                amountWRBTRusd += formasPago.otrosUSDPlataformaBBVA.Amount;
            }
            //USD
            if (amountWRBTRusd != 0.0M)
            {
                // WAERS on this closing row is fixed text, while the detail rows take theirs from
                // each entry's Moneda.
                SAPCorteCaja.E1WPF01.E1WPF02 E1WPF02tusd = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = "900",
                    ZUONR = NumeroDePosSAP,
                    KNTOBJECT = NumeroDePosSAP,
                    WRBTR = amountWRBTRusd.ToString("F2"),
                    WAERS = "USD"
                };
                E1WPF02sUSD.Add(E1WPF02tusd);

                // The USD and EUR groups use the same VORGANGART value, which differs from the
                // peso group's. Within e1wpb01 they are told apart by their rows' WAERS values and
                // by their position.
                SAPCorteCaja.E1WPF01 E1WPF01USD = new SAPCorteCaja.E1WPF01
                {
                    VORGDATUM = DateTime.Now.ToString("yyyyMMdd"),
                    BONNUMMER = DateTime.Now.ToString("yyyyMMdd"),
                    VORGANGART = @"Z001",
                    e1wpb02 = E1WPF02sUSD
                };
                E1WPF01sMXN.Add(E1WPF01USD);
            }
            #endregion


            #region EUR 
            List<SAPCorteCaja.E1WPF01.E1WPF02> E1WPF02sEUR = new List<SAPCorteCaja.E1WPF01.E1WPF02>();
            if (formasPago.efectivoEuros.Amount != 0.0M)
            {
                E1WPF02MXN = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = formasPago.efectivoEuros.Pos,
                    ZUONR = "",
                    KNTOBJECT = "",
                    WRBTR = formasPago.efectivoEuros.Amount.ToString("F2"),
                    WAERS = formasPago.efectivoEuros.Moneda
                };
                E1WPF02sEUR.Add(E1WPF02MXN);
                amountWRBTReur += formasPago.efectivoEuros.Amount;
            }
            // Euro cash is the only euro line, so the "900" row here repeats that one amount.
            if (amountWRBTReur != 0.0M)
            {
                SAPCorteCaja.E1WPF01.E1WPF02 E1WPF02t = new SAPCorteCaja.E1WPF01.E1WPF02
                {
                    POSNR = "900",
                    ZUONR = NumeroDePosSAP,
                    KNTOBJECT = NumeroDePosSAP,
                    WRBTR = amountWRBTReur.ToString("F2"),
                    WAERS = "EUR"
                };
                E1WPF02sEUR.Add(E1WPF02t);

                SAPCorteCaja.E1WPF01 E1WPF01EUR = new SAPCorteCaja.E1WPF01
                {
                    VORGDATUM = DateTime.Now.ToString("yyyyMMdd"),
                    BONNUMMER = DateTime.Now.ToString("yyyyMMdd"),
                    VORGANGART = @"Z001",
                    e1wpb02 = E1WPF02sEUR
                };
                E1WPF01sMXN.Add(E1WPF01EUR);
            }
            #endregion


            // The list is created at the top of the method, so this test always passes and the
            // header is always built. e1wpb01 can be empty when every currency sums to zero.
            if (E1WPF01sMXN != null)
            {
                // The header values are fixed text except for the partner numbers and the receiver
                // port, which come from the parameters. No setting is read in this method.
                sapCorteCaja = new SAPCorteCaja();
                sapCorteCaja.TABNAM = @"EDI_DC40";
                sapCorteCaja.STATUS = @"2";
                sapCorteCaja.DIRECT = @"2";
                sapCorteCaja.IDOCTYP = @"WPUFIB01";
                sapCorteCaja.MESTYP = @"WPUFIB";
                sapCorteCaja.STDMES = @"WPUFIB";
                sapCorteCaja.SNDPOR = @"WPUFIB";
                sapCorteCaja.SNDPRT = @"KU";
                // The same POS number fills both the sender and receiver partner fields.
                sapCorteCaja.SNDPRN = NumeroDePosSAP;
                // The receiver port is the environment value passed in by the caller.
                sapCorteCaja.RCVPOR = ambiente;
                sapCorteCaja.RCVPRT = @"KU";
                sapCorteCaja.RCVPRN = NumeroDePosSAP;
                // The header holds the same list instance built above, not a copy, so changing
                // that list afterwards changes the document.
                sapCorteCaja.e1wpb01 = E1WPF01sMXN;
            }

            return sapCorteCaja;
        }

        /// <summary>
        /// Copies corteCaja into the proxy types of the environment named in the setting. It sends
        /// the copy and stores the reply in RESPONSE. Failures do not propagate and are recorded on
        /// corteCaja instead.
        /// </summary>
        public void SendInvoice(SAPCorteCaja corteCaja, string user, string pass)
        {
            // The outer try wraps the settings read, proxy construction, copying and the call, so
            // failures from any of them are routed to the catch below.
            try
            {
                // The setting is read on every call, so a change to it takes effect on the next
                // send without recreating this object.
                string ambiente = _appSession.settings.system.getSettingAsString(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente);
                // Only "SAPUFQ" and "SAPUFP" send anything. Any other value, including none,
                // returns without a call, leaves RESPONSE unset, and does not set ERROR.
                if (ambiente == "SAPUFQ")
                {
                    //CorteCaja_dev
                    CorteCaja_dev.SI_CAJA_CREACION_OSService servicio = new CorteCaja_dev.SI_CAJA_CREACION_OSService();
                    // A new credential object is made for each call and carries the user and
                    // password passed in. Neither is read from settings.
                    NetworkCredential myCred = new NetworkCredential();
                    myCred.UserName = user;
                    myCred.Password = pass;
                    servicio.Credentials = myCred;
                    // The timeout is in milliseconds, so this allows 60 seconds for the call.
                    servicio.Timeout = 60000;

                    // The arrays are sized from the list counts, and each slot is filled in list
                    // order. This keeps every "900" row last within its group.
                    CorteCaja.E1WPF01[] E1WPF01 = new CorteCaja.E1WPF01[corteCaja.e1wpb01.Count];
                    // i and c index the target arrays and advance once per source row, so every
                    // slot gets filled.
                    int i = 0;
                    foreach (var E1WPF01Row in corteCaja.e1wpb01)
                    {
                        // The inner array is sized from this group's row count. A USD group with
                        // three detail rows and its closing row, for example, gets four slots.
                        CorteCaja.E1WPF02[] E1WPF02 = new CorteCaja.E1WPF02[E1WPF01Row.e1wpb02.Count];
                        // SEGMENT is set to 1 on each copied segment. Every other field is copied
                        // unchanged from the matching corteCaja row.
                        E1WPF01[i] = new CorteCaja.E1WPF01
                        {
                            SEGMENT = "1",
                            VORGDATUM = E1WPF01Row.VORGDATUM,
                            BONNUMMER = E1WPF01Row.BONNUMMER,
                            VORGANGART = E1WPF01Row.VORGANGART
                        };
                        int c = 0;
                        foreach (var E1WPF02Row in E1WPF01Row.e1wpb02)
                        {
                            E1WPF02[c] = new CorteCaja.E1WPF02
                            {
                                SEGMENT = "1",
                                POSNR = E1WPF02Row.POSNR,
                                ZUONR = E1WPF02Row.ZUONR,
                                KNTOBJECT = E1WPF02Row.KNTOBJECT,
                                WRBTR = E1WPF02Row.WRBTR,
                                WAERS = E1WPF02Row.WAERS
                            };
                            c++;
                        }
                        // The row array is attached only after it is filled. The proxy objects are
                        // separate from the corteCaja rows, so later changes to the corteCaja
                        // lists do not reach this request.
                        E1WPF01[i].E1WPF02 = E1WPF02;
                        i++;
                    }

                    // The header fields on corteCaja are copied one to one into the proxy's header
                    // type.
                    CorteCaja.EDI_DC40 dC40 = new CorteCaja.EDI_DC40
                    {
                        SEGMENT = "1",
                        TABNAM = corteCaja.TABNAM,
                        STATUS = corteCaja.STATUS,
                        DIRECT = corteCaja.DIRECT,
                        IDOCTYP = corteCaja.IDOCTYP,
                        MESTYP = corteCaja.MESTYP,
                        STDMES = corteCaja.STDMES,
                        SNDPOR = corteCaja.SNDPOR,
                        SNDPRT = corteCaja.SNDPRT,
                        SNDPRN = corteCaja.SNDPRN,
                        RCVPOR = corteCaja.RCVPOR,
                        RCVPRT = corteCaja.RCVPRT,
                        RCVPRN = corteCaja.RCVPRN
                    };


                    // The request nests the header and the groups under the IDOC property of the
                    // outer request object, and BEGIN is set to 1.
                    CorteCaja.WPUFIB01 wPUFIB01 = new CorteCaja.WPUFIB01
                    {
                        BEGIN = "1",
                        EDI_DC40 = dC40,
                        E1WPF01 = E1WPF01
                    };

                    CorteCaja.WPUFIB011 requestOutside = new CorteCaja.WPUFIB011
                    {
                        IDOC = wPUFIB01
                    };

                    // The reply's return value is kept on corteCaja for the caller to read.
                    try
                    {
                        // A blocking call limited by the 60000 ms Timeout set above. If it throws,
                        // RESPONSE is not assigned, finally disposes the proxy, and the outer
                        // catch handles the exception.
                        var respuestaEndPoint = servicio.SI_CAJA_CREACION_OS(requestOutside);

                        corteCaja.RESPONSE = respuestaEndPoint.@return;
                    }
                    finally
                    {
                        // Disposing in finally releases the proxy whether the call returns or
                        // throws.
                        servicio.Dispose();
                    }
                }
                else if (ambiente == "SAPUFP")
                {
                    //CorteCaja
                    SI_CAJA_CREACION_OSService servicio = new SI_CAJA_CREACION_OSService();
                    // Only the service class differs from the SAPUFQ branch. The request is built
                    // from the same CorteCaja types in both branches.
                    NetworkCredential myCred = new NetworkCredential();
                    myCred.UserName = user;
                    myCred.Password = pass;
                    servicio.Credentials = myCred;
                    servicio.Timeout = 60000;

                    CorteCaja.E1WPF01[] E1WPF01 = new CorteCaja.E1WPF01[corteCaja.e1wpb01.Count];
                    int i = 0;
                    foreach (var E1WPF01Row in corteCaja.e1wpb01)
                    {
                        CorteCaja.E1WPF02[] E1WPF02 = new CorteCaja.E1WPF02[E1WPF01Row.e1wpb02.Count];
                        E1WPF01[i] = new CorteCaja.E1WPF01
                        {
                            SEGMENT = "1",
                            VORGDATUM = E1WPF01Row.VORGDATUM,
                            BONNUMMER = E1WPF01Row.BONNUMMER,
                            VORGANGART = E1WPF01Row.VORGANGART
                        };
                        int c = 0;
                        foreach (var E1WPF02Row in E1WPF01Row.e1wpb02)
                        {
                            E1WPF02[c] = new CorteCaja.E1WPF02
                            {
                                SEGMENT = "1",
                                POSNR = E1WPF02Row.POSNR,
                                ZUONR = E1WPF02Row.ZUONR,
                                KNTOBJECT = E1WPF02Row.KNTOBJECT,
                                WRBTR = E1WPF02Row.WRBTR,
                                WAERS = E1WPF02Row.WAERS
                            };
                            c++;
                        }
                        E1WPF01[i].E1WPF02 = E1WPF02;
                        i++;
                    }
                    {
                        // The extra braces in this branch only narrow variable scope. The steps
                        // and their order match the SAPUFQ branch.
                        CorteCaja.EDI_DC40 dC40 = new CorteCaja.EDI_DC40
                        {
                            SEGMENT = "1",
                            TABNAM = corteCaja.TABNAM,
                            STATUS = corteCaja.STATUS,
                            DIRECT = corteCaja.DIRECT,
                            IDOCTYP = corteCaja.IDOCTYP,
                            MESTYP = corteCaja.MESTYP,
                            STDMES = corteCaja.STDMES,
                            SNDPOR = corteCaja.SNDPOR,
                            SNDPRT = corteCaja.SNDPRT,
                            SNDPRN = corteCaja.SNDPRN,
                            RCVPOR = corteCaja.RCVPOR,
                            RCVPRT = corteCaja.RCVPRT,
                            RCVPRN = corteCaja.RCVPRN
                        };

                        {
                            CorteCaja.WPUFIB01 wPUFIB01 = new CorteCaja.WPUFIB01
                            {
                                BEGIN = "1",
                                EDI_DC40 = dC40,
                                E1WPF01 = E1WPF01
                            };
                            {
                                CorteCaja.WPUFIB011 requestOutside = new CorteCaja.WPUFIB011
                                {
                                    IDOC = wPUFIB01
                                };

                                try
                                {
                                    var respuestaEndPoint = servicio.SI_CAJA_CREACION_OS(requestOutside);

                                    corteCaja.RESPONSE = respuestaEndPoint.@return;
                                }
                                finally
                                {
                                    servicio.Dispose();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception message is not copied. Only the source, stack trace and target
                // site are stored with the ERROR flag.
                corteCaja.ERROR = true;
                // ERROR is only ever set to true, here. A later successful call does not reset it,
                // so a corteCaja reused after a failure still reports the earlier error.
                corteCaja.errSource = ex.Source;
                corteCaja.errStackTrace = ex.StackTrace;
                corteCaja.errTargetSite = ex.TargetSite.ToString();
            }
        }


        /// <summary>
        /// These are raw totals per payment type, as decimals, filled by processTrasactions. Some
        /// of these properties are never assigned there and stay at zero.
        /// </summary>
        public class FormasPagoCorteCaja
        {
            /// <summary>
            /// Net peso cash: tendered minus change, summed over method-1 payments not flagged as
            /// foreign currency.
            /// </summary>
            public decimal efectivoPesos { get; set; }
            public decimal efectivoUSD { get; set; }
            public decimal efectivoEuros { get; set; }
            /// <summary>
            /// Filled from method-3 tenders with Code 817 and FiscalCode Z000.
            /// </summary>
            public decimal tpvPesosVMReg { get; set; }
            /// <summary>
            /// Not assigned in processTrasactions, so it stays zero.
            /// </summary>
            public decimal tpvPesosVMMSI { get; set; }
            /// <summary>
            /// Filled from method-3 tenders with Code 823 and FiscalCode Z000.
            /// </summary>
            public decimal tpvPesosAmexReg { get; set; }
            /// <summary>
            /// Sum of method-4 tenders with codes 819, 820, 821, 822 and 825, each paired with
            /// FiscalCode Z000.
            /// </summary>
            public decimal tpvPesosAmexMSI { get; set; }
            /// <summary>
            /// This property and every other otrosUSD and otrosPesos property are not assigned in
            /// processTrasactions and stay zero.
            /// </summary>
            public decimal otrosUSDTPVInal { get; set; }
            public decimal otrosUSDTrasnferencia { get; set; }
            public decimal otrosUSDPlataformaBBVA { get; set; }
            public decimal otrosUSDApartado { get; set; }
            public decimal otrosPesosPesosUltra { get; set; }
            public decimal otrosPesosCruf { get; set; }
            public decimal otrosPesosApartado { get; set; }
            public decimal otrosPesosCuponFashion { get; set; }
            public decimal otrosPesosTransferencia { get; set; }
            public decimal otrosPesosDepEfectBBVA { get; set; }
            public decimal otrosPesosNetPay { get; set; }
            public decimal otrosPesosMercadoPago { get; set; }
            public decimal otrosPesosPlataformaBBVA { get; set; }
            /// <summary>
            /// Filled from method-9 tenders with Code 899 and FiscalCode Z000.
            /// </summary>
            public decimal creditNote { get; set; }
            /// <summary>
            /// Filled from method-5 tenders with Code 802 and FiscalCode Z000.
            /// </summary>
            public decimal giftCertificate { get; set; }

        }
    }
}
