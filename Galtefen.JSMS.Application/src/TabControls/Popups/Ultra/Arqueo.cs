/*
 * Reconciles a day's counted money against posted payments: the user types one amount per payment
 * method into the form's masked currency fields and presses Validar. BtnValidar_Click first stops
 * if any field is empty, then calls getPagos, which totals processed InvoicePayment records posted
 * in a one-day window starting at the form's date into a FormasPagoUltra. Each entered amount is
 * parsed and compared for exact equality with its matching total, and the field is painted light
 * green on a match or red otherwise. The session and date come in through the constructor. The
 * form's own unit of work lives until the form closes, while getPagos opens and disposes a
 * separate one on each call.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Xpo.DB.Helpers;

using Galtefen.JSMS.Application.Controls.BaseForms;

using Galtefen.Charm.Common;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.TabControls.Popups.Ultra
{
    public partial class Arqueo : BaseForm
    {
        
        /// <summary>
        /// Holds one decimal total per amount field on the form, each property named after its text
        /// edit without the txt prefix. Every total starts at zero, and getPagos adds to it or
        /// subtracts from it.
        /// </summary>
        public class FormasPagoUltra
        {
            /// <summary>
            /// Can end up negative, because foreign-currency change is subtracted from it and
            /// nothing offsets that when a day has no peso cash payments.
            /// </summary>
            public decimal EfectivoPesos { get; set; }
            /// <summary>
            /// Sum of tendered amounts for cash payments coded USD, kept in the units recorded on
            /// the payment with no exchange-rate conversion.
            /// </summary>
            public decimal EfectivoUSD { get; set; }
            /// <summary>
            /// Same as EfectivoUSD, but for payments coded EUR.
            /// </summary>
            public decimal EfectivoEuros { get; set; }
            public decimal DebitoMNB { get; set; }
            public decimal DebitoMNA { get; set; }
            public decimal AmexTPV24MSI { get; set; }
            public decimal AmexTPV18MSI { get; set; }
            public decimal AmexTPV12MSI { get; set; }
            public decimal AmexTPV6MSI { get; set; }
            public decimal AmexTPV3MSI { get; set; }
            public decimal AmexTPVMNRegular { get; set; }
            public decimal MasterCredPlan15MSI { get; set; }
            public decimal MasterCredPlan12MSI { get; set; }
            public decimal VisaMasterCredPlan6MSI { get; set; }
            public decimal MasterPlan3MSI { get; set; }
            public decimal VisaMasterCreditoMN { get; set; }
            public decimal VisaMasterUSD { get; set; }
            public decimal VisaMasterTPVInalambricaUSD { get; set; }
            public decimal VisaMasterTPVInalambrica { get; set; }
            public decimal Amex24MSI { get; set; }
            public decimal Amex18MSI { get; set; }
            public decimal Amex12MSI { get; set; }
            public decimal Amex9MSI { get; set; }
            public decimal Amex6MSI { get; set; }
            public decimal Amex3MSI { get; set; }
            public decimal AmexCreditoMN { get; set; }
            public decimal AmexUSD { get; set; }
            public decimal DepositoChequeMNBBVA { get; set; }
            public decimal DepositoChequeHSBC { get; set; }
            public decimal DepositoEfectBBVA { get; set; }
            public decimal DepositoEfectHSBC { get; set; }
            public decimal CertificadoRP { get; set; }
            public decimal TransferenciaMN { get; set; }
            public decimal DineroElectronico { get; set; }
            public decimal TransferenciaUSD { get; set; }
            public decimal CorresponsalCambiario { get; set; }
            public decimal DepositoChequeUSDBBVA { get; set; }

        }
        private AppSession _appSession;
        private UnitOfWork _uow;
        /// <summary>
        /// Start of the queried window. Payments count when posted at or after this instant and
        /// before the same instant one day later, so any time-of-day part shifts the whole window.
        /// </summary>
        private DateTime _date;
        public Arqueo(AppSession appSession, DateTime date)
        {
            _appSession = appSession;
            // Opened here and released only by the FormClosed handler below, so a form that is
            // constructed but never shown and closed leaves it open.
            _uow = appSession.BeginUnitOfWork();
            _date = date;
            InitializeComponent();
            // getPagos does not use this unit of work; it opens its own for each query.
            this.FormClosed += (s, args) => _uow.Dispose();
        }

        private void BtnValidar_Click(object sender, EventArgs e)
        {
            // Every field is checked for empty text before any field is parsed, so an empty field
            // stops validation before any field is recoloured.
            if (txtEfectivoPesos.Text.Equals("")) { XtraMessageBox.Show("Ingrese el monto en Pesos antes de continuar."); return; }
            if (txtEfectivoUSD.Text.Equals("")) { XtraMessageBox.Show("Ingrese el monto en Dólares antes de continuar."); return; }
            if (txtEfectivoEuros.Text.Equals("")) { XtraMessageBox.Show("Ingrese el monto en Euros antes de continuar."); return; }
            // Trim('$') strips leading and trailing '$' characters before the blank test, so a
            // field showing just the symbol counts as missing.
            if (new Control[] { txtDebitoMNB, txtDebitoMNA, txtAmexTPV24MSI, txtAmexTPV18MSI, txtAmexTPV12MSI, txtAmexTPV6MSI, txtAmexTPV3MSI,
                    txtAmexTPVMNRegular, txtMasterCredPlan15MSI, txtMasterCredPlan12MSI, txtVisaMasterCredPlan6MSI, txtMasterPlan3MSI,
                    txtVisaMasterCreditoMN, txtVisaMasterUSD, txtVisaMasterTPVInalambricaUSD, txtVisaMasterTPVInalambrica, txtAmex24MSI,
                    txtAmex18MSI, txtAmex12MSI, txtAmex9MSI, txtAmex6MSI, txtAmex3MSI, txtAmexCreditoMN, txtAmexUSD, txtDepositoChequeMNBBVA,
                    txtDepositoChequeHSBC, txtDepositoEfectBBVA, txtDepositoEfectHSBC, txtCertificadoRP, txtTransferenciaMN,
                    txtDineroElectronico, txtTransferenciaUSD, txtCorresponsalCambiario, txtDepositoChequeUSDBBVA }
                .Any(t => string.IsNullOrWhiteSpace(t.Text.Trim('$')))) { XtraMessageBox.Show("Ingrese todos los montos antes de continuar."); return; }

            FormasPagoUltra formasPago = new FormasPagoUltra();
            // Queries the database on every click, so a repeated validation reflects payments
            // posted since the previous click.
            formasPago = getPagos();
            // Trimming '$' turns a masked value such as $1,234.50 into 1,234.50, which
            // Convert.ToDecimal parses with the current culture, group separator included. The
            // test is exact decimal equality: 1234.50 entered against a computed 1234.5 is green,
            // but a one-cent difference is red.
            if (Convert.ToDecimal(txtEfectivoPesos.Text.Trim('$')) == formasPago.EfectivoPesos) { txtEfectivoPesos.BackColor = Color.LightGreen; }
            else { txtEfectivoPesos.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtEfectivoUSD.Text.Trim('$')) == formasPago.EfectivoUSD) { txtEfectivoUSD.BackColor = Color.LightGreen; }
            else { txtEfectivoUSD.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtEfectivoEuros.Text.Trim('$')) == formasPago.EfectivoEuros) { txtEfectivoEuros.BackColor = Color.LightGreen; }
            else { txtEfectivoEuros.BackColor = Color.Red; }
            // Every field is recoloured on each click, so a field corrected after a red result
            // turns green on the next validation. A total left at zero matches only an entered
            // zero, such as the initial EditValue.
            if (Convert.ToDecimal(txtDebitoMNB.Text.Trim('$')) == formasPago.DebitoMNB) { txtDebitoMNB.BackColor = Color.LightGreen; }
            else { txtDebitoMNB.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtDebitoMNA.Text.Trim('$')) == formasPago.DebitoMNA) { txtDebitoMNA.BackColor = Color.LightGreen; }
            else { txtDebitoMNA.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmexTPV24MSI.Text.Trim('$')) == formasPago.AmexTPV24MSI) { txtAmexTPV24MSI.BackColor = Color.LightGreen; }
            else { txtAmexTPV24MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmexTPV18MSI.Text.Trim('$')) == formasPago.AmexTPV18MSI) { txtAmexTPV18MSI.BackColor = Color.LightGreen; }
            else { txtAmexTPV18MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmexTPV12MSI.Text.Trim('$')) == formasPago.AmexTPV12MSI) { txtAmexTPV12MSI.BackColor = Color.LightGreen; }
            else { txtAmexTPV12MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmexTPV6MSI.Text.Trim('$')) == formasPago.AmexTPV6MSI) { txtAmexTPV6MSI.BackColor = Color.LightGreen; }
            else { txtAmexTPV6MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmexTPV3MSI.Text.Trim('$')) == formasPago.AmexTPV3MSI) { txtAmexTPV3MSI.BackColor = Color.LightGreen; }
            else { txtAmexTPV3MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmexTPVMNRegular.Text.Trim('$')) == formasPago.AmexTPVMNRegular) { txtAmexTPVMNRegular.BackColor = Color.LightGreen; }
            else { txtAmexTPVMNRegular.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtMasterCredPlan15MSI.Text.Trim('$')) == formasPago.MasterCredPlan15MSI) { txtMasterCredPlan15MSI.BackColor = Color.LightGreen; }
            else { txtMasterCredPlan15MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtMasterCredPlan12MSI.Text.Trim('$')) == formasPago.MasterCredPlan12MSI) { txtMasterCredPlan12MSI.BackColor = Color.LightGreen; }
            else { txtMasterCredPlan12MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtVisaMasterCredPlan6MSI.Text.Trim('$')) == formasPago.VisaMasterCredPlan6MSI) { txtVisaMasterCredPlan6MSI.BackColor = Color.LightGreen; }
            else { txtVisaMasterCredPlan6MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtMasterPlan3MSI.Text.Trim('$')) == formasPago.MasterPlan3MSI) { txtMasterPlan3MSI.BackColor = Color.LightGreen; }
            else { txtMasterPlan3MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtVisaMasterCreditoMN.Text.Trim('$')) == formasPago.VisaMasterCreditoMN) { txtVisaMasterCreditoMN.BackColor = Color.LightGreen; }
            else { txtVisaMasterCreditoMN.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtVisaMasterUSD.Text.Trim('$')) == formasPago.VisaMasterUSD) { txtVisaMasterUSD.BackColor = Color.LightGreen; }
            else { txtVisaMasterUSD.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtVisaMasterTPVInalambricaUSD.Text.Trim('$')) == formasPago.VisaMasterTPVInalambricaUSD) { txtVisaMasterTPVInalambricaUSD.BackColor = Color.LightGreen; }
            else { txtVisaMasterTPVInalambricaUSD.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtVisaMasterTPVInalambrica.Text.Trim('$')) == formasPago.VisaMasterTPVInalambrica) { txtVisaMasterTPVInalambrica.BackColor = Color.LightGreen; }
            else { txtVisaMasterTPVInalambrica.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmex24MSI.Text.Trim('$')) == formasPago.Amex24MSI) { txtAmex24MSI.BackColor = Color.LightGreen; }
            else { txtAmex24MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmex18MSI.Text.Trim('$')) == formasPago.Amex18MSI) { txtAmex18MSI.BackColor = Color.LightGreen; }
            else { txtAmex18MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmex12MSI.Text.Trim('$')) == formasPago.Amex12MSI) { txtAmex12MSI.BackColor = Color.LightGreen;  }
            else { txtAmex12MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmex9MSI.Text.Trim('$')) == formasPago.Amex9MSI) { txtAmex9MSI.BackColor = Color.LightGreen; }
            else { txtAmex9MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmex6MSI.Text.Trim('$')) == formasPago.Amex6MSI) { txtAmex6MSI.BackColor = Color.LightGreen; }
            else { txtAmex6MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmex3MSI.Text.Trim('$')) == formasPago.Amex3MSI) { txtAmex3MSI.BackColor = Color.LightGreen; }
            else { txtAmex3MSI.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmexCreditoMN.Text.Trim('$')) == formasPago.AmexCreditoMN) { txtAmexCreditoMN.BackColor = Color.LightGreen; }
            else { txtAmexCreditoMN.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtAmexUSD.Text.Trim('$')) == formasPago.AmexUSD) { txtAmexUSD.BackColor = Color.LightGreen; }
            else { txtAmexUSD.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtDepositoChequeMNBBVA.Text.Trim('$')) == formasPago.DepositoChequeMNBBVA) { txtDepositoChequeMNBBVA.BackColor = Color.LightGreen; }
            else { txtDepositoChequeMNBBVA.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtDepositoChequeHSBC.Text.Trim('$')) == formasPago.DepositoChequeHSBC) { txtDepositoChequeHSBC.BackColor = Color.LightGreen; }
            else { txtDepositoChequeHSBC.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtDepositoEfectBBVA.Text.Trim('$')) == formasPago.DepositoEfectBBVA) { txtDepositoEfectBBVA.BackColor = Color.LightGreen; }
            else { txtDepositoEfectBBVA.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtDepositoEfectHSBC.Text.Trim('$')) == formasPago.DepositoEfectHSBC) { txtDepositoEfectHSBC.BackColor = Color.LightGreen; }
            else { txtDepositoEfectHSBC.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtCertificadoRP.Text.Trim('$')) == formasPago.CertificadoRP) { txtCertificadoRP.BackColor = Color.LightGreen; }
            else { txtCertificadoRP.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtTransferenciaMN.Text.Trim('$')) == formasPago.TransferenciaMN) { txtTransferenciaMN.BackColor = Color.LightGreen; }
            else { txtTransferenciaMN.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtDineroElectronico.Text.Trim('$')) == formasPago.DineroElectronico) { txtDineroElectronico.BackColor = Color.LightGreen; }
            else { txtDineroElectronico.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtTransferenciaUSD.Text.Trim('$')) == formasPago.TransferenciaUSD) { txtTransferenciaUSD.BackColor = Color.LightGreen; }
            else { txtTransferenciaUSD.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtCorresponsalCambiario.Text.Trim('$')) == formasPago.CorresponsalCambiario) { txtCorresponsalCambiario.BackColor = Color.LightGreen; }
            else { txtCorresponsalCambiario.BackColor = Color.Red; }
            if (Convert.ToDecimal(txtDepositoChequeUSDBBVA.Text.Trim('$')) == formasPago.DepositoChequeUSDBBVA) { txtDepositoChequeUSDBBVA.BackColor = Color.LightGreen; }
            else { txtDepositoChequeUSDBBVA.BackColor = Color.Red; }
        }

        /// <summary>
        /// Builds the expected totals from the database for the window starting at _date. Only
        /// processed payments whose method is cash change any total. So the returned object differs
        /// from a fresh one only in EfectivoPesos, EfectivoUSD and EfectivoEuros.
        /// </summary>
        public FormasPagoUltra getPagos() 
        {
            FormasPagoUltra formasPago = new FormasPagoUltra();
            // Gives each call its own short-lived session, disposed by the using block, separate
            // from the form's _uow.
            using (UnitOfWork tuow = _appSession.BeginUnitOfWork())
            {
                // The upper bound is exclusive. With _date at midnight, a payment posted exactly
                // at the next midnight belongs to the next day.
                var dayPayments = from pay in new XPQuery<InvoicePayment>(tuow)
                                  where (pay.postedDate >= _date) && pay.postedDate < _date.AddDays(1) && pay.processed == true
                                  select pay;

                // The query is deferred. ToList runs it to get the count, and the foreach below
                // enumerates dayPayments again, which runs the query a second time.
                if (dayPayments.ToList().Count > 0)
                {
                    foreach (var item in dayPayments)
                    {
                        if (item.method == InvoicePayment.InvoicePaymentMethodType.cash)
                        {
                            // Foreign-currency cash adds its tendered amount to the foreign total
                            // chosen by its currency code. A code other than USD or EUR adds
                            // nothing to any foreign total, yet its change is still subtracted
                            // below.
                            if (item.ForeignCurrency)
                            {

                                if (item.ForeignCurrencyCode == "USD")
                                {
                                    formasPago.EfectivoUSD += item.cpAmountTendered;
                                    
                                }
                                else if (item.ForeignCurrencyCode == "EUR")
                                {
                                    formasPago.EfectivoEuros += item.cpAmountTendered;
                                }

                                // The change due is multiplied by the exchange rate and taken from
                                // the peso total. Example: tendered 100 USD, change due 5, rate 17
                                // gives EfectivoUSD +100 and EfectivoPesos -85.
                                formasPago.EfectivoPesos -= (item.cpChangeDue * item.ForeignCurrencyExchangeRate);

                            }
                            else
                            {
                                // Domestic cash adds amount rather than cpAmountTendered, and no
                                // change is subtracted on this branch.
                                formasPago.EfectivoPesos += item.amount;
                            }

                        }
                        
                    }
                }
            }
            // With no matching payments, every total is zero, so only fields holding zero turn
            // green.
            return formasPago;
        }
    }
}
