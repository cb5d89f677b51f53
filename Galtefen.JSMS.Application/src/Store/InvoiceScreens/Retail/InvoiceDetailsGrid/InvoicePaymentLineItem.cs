/*
 * Shows one payment or credit in the invoice grid and refreshes it whenever the payment's Changed
 * event fires, unless the grid has paused binding. refreshData writes the kind, a method name
 * taken from resources, the formatted amount and a status line, and decides whether the Process
 * button may be used. Process is enabled only for a payment that is neither posted nor voided on
 * an invoice that is not read-only. It is visible only while the row is both selected and enabled.
 * Clicks on the labels and panel go to the grid as row clicks, and Process raises a process
 * request.
 */
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Localization;
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    /// <summary>
    /// A row of the invoice grid for a payment or credit: its kind, method and amount, and, while it
    /// is not posted, a button that asks the grid to process it (the sale screen then takes the
    /// payment for the balance).
    /// </summary>
    public partial class InvoicePaymentLineItem : InvoiceDetailsGridRowItem
    {
        InvoicePayment _invoicePayment;
        readonly ILocalizationHelper _localizationHelper;

        public InvoicePaymentLineItem()
        {
            InitializeComponent();
            selectedChanged();
            _localizationHelper = ServiceLocator.Resolve<ILocalizationHelper>();
        }

        public InvoicePayment invoicePayment
        {
            get { return _invoicePayment; }
            set
            {
                // The early return on the same payment avoids a second handler. Unhooking the old
                // payment stops refreshes for a payment the row no longer shows.
                if (_invoicePayment == value) return;
                if (_invoicePayment != null)
                    _invoicePayment.Changed -= invoicePaymentRecordChanged;
                _invoicePayment = value;
                _invoicePayment.Changed += invoicePaymentRecordChanged;
                refreshData();
            }
        }

        void invoicePaymentRecordChanged(object sender, DevExpress.Xpo.ObjectChangeEventArgs e)
        {
            // Two Parent steps reach the grid. With no grid, or a paused one, the labels stay as
            // they were.
            var pgrid = Parent?.Parent as InvoiceDetailListGrid;
            if (pgrid == null || pgrid.PauseBinding) return;
            refreshData();
        }

        string MethodText()
        {
            // Each method maps to its resource text. Other with an otherType fills that type's
            // description into the text, while other without one, and any method not listed, falls
            // back to the plain other text.
            switch (_invoicePayment.method)
            {
                case InvoicePayment.InvoicePaymentMethodType.cash: return Resources.InvoicePaymentLineItem_invoicePayment_Cash_Payment;
                case InvoicePayment.InvoicePaymentMethodType.check: return Resources.InvoicePaymentLineItem_invoicePayment_Check_Payment;
                case InvoicePayment.InvoicePaymentMethodType.debitCard: return Resources.InvoicePaymentLineItem_invoicePayment_Debit_Card_Payment;
                case InvoicePayment.InvoicePaymentMethodType.creditCard: return Resources.InvoicePaymentLineItem_invoicePayment_Credit_Card_Payment;
                case InvoicePayment.InvoicePaymentMethodType.giftCertificate: return Resources.InvoicePaymentLineItem_invoicePayment_Gift_Card_Payment;
                case InvoicePayment.InvoicePaymentMethodType.storeCredit: return Resources.InvoicePaymentLineItem_invoicePayment_Store_Credit_Payment;
                case InvoicePayment.InvoicePaymentMethodType.creditNote: return Resources.InvoicePaymentLineItem_invoicePayment_Credit_Note_Payment;
                case InvoicePayment.InvoicePaymentMethodType.other:
                    if (_invoicePayment.otherType != null)
                        return string.Format(Resources.InvoicePaymentLineItem_invoicePayment_Other_Payment____0_, _invoicePayment.otherType.description);
                    return Resources.InvoicePaymentLineItem_invoicePayment_Other_Payment;
                default: return Resources.InvoicePaymentLineItem_invoicePayment_Other_Payment;
            }
        }

        public void refreshData()
        {
            // Formatted once and reused for both the total label and the not-posted message.
            var amount = _invoicePayment.amount.ToString(_localizationHelper.CurrencyFormatString());
            lblItemNumber.Text = _invoicePayment.type == InvoicePayment.InvoicePaymentType.credit
                ? Resources.InvoicePaymentLineItem_invoicePayment_Credit
                : Resources.InvoicePaymentLineItem_invoicePayment_Payment;
            lblItemDescription.Text = MethodText();
            lblItemTotal.Text = amount;

            // Void takes precedence over posted, so a voided payment reads VOID whether or not it
            // was posted. A posted one clears the line, and any other shows the not-posted message
            // with its amount.
            if (_invoicePayment.isVoided)
                lblInfo.Text = "VOID";
            else if (_invoicePayment.posted)
                lblInfo.Text = "";
            else
                lblInfo.Text = string.Format(Resources.InvoicePaymentLineItem_invoicePayment_This_payment_for__0_c2__is_not_posted_, amount);

            // A null Invoice counts as not read-only here, so an unposted payment with no invoice
            // can still be processed.
            sbProcess.Enabled = !_invoicePayment.posted && !_invoicePayment.isVoided
                && !(_invoicePayment.Invoice?.IsReadOnly ?? false);
            // Recomputed on each refresh, so a payment that becomes posted while its row is
            // selected hides the button at once.
            sbProcess.Visible = isSelected && sbProcess.Enabled;
        }

        public override void alignLabels()
        {
            var parent = Parent?.Parent as InvoiceDetailListGrid;
            if (parent == null) return;
            matchLabels(lblItemNumber, parent.lblItemNumber);
            matchLabels(lblItemDescription, parent.lblItemDescription);
            // The status line shares the description column and sits under the method name.
            matchLabels(lblInfo, parent.lblItemDescription);
            matchLabels(lblItemTotal, parent.lblItemTotal);
        }

        static void matchLabels(DevExpress.XtraEditors.LabelControl dest, DevExpress.XtraEditors.LabelControl source)
        {
            dest.Left = source.Left;
            dest.Width = source.Width;
            dest.Appearance.TextOptions.HAlignment = source.Appearance.TextOptions.HAlignment;
        }

        protected override void onShrink()
        {
            base.onShrink();
            sbProcess.Visible = false;
        }

        protected override void onExpand()
        {
            base.onExpand();
            // Expanding shows Process only when it is enabled, so posted or voided payments never
            // show it.
            sbProcess.Visible = sbProcess.Enabled;
        }

        void row_Click(object sender, EventArgs e)
        {
            onRowClick(this, EventArgs.Empty);
        }

        void panelControl1_Paint(object sender, PaintEventArgs e)
        {
            PaintBackgroundWithSkin(e);
        }

        void sbProcess_Click(object sender, EventArgs e)
        {
            // The process request type lets the grid tell this from an ordinary details request.
            onRequestDetails(this, new DetailsRequestEventArgs(DetailsRequestEventArgs.RequestType.process));
        }
    }
}
