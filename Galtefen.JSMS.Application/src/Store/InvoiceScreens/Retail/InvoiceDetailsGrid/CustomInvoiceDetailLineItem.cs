/*
 * Shows one hand-entered invoice line in the invoice grid and keeps it current by listening to the
 * line's Changed event. Setting invoiceDetail moves that subscription from the previous line to
 * the new one and fills the labels. Later changes refill them unless the grid has paused binding.
 * alignLabels lines the labels up under the grid's header labels, and clicks on the labels, the
 * panel and the two buttons go to the grid as row click, remove and details requests. The buttons
 * are shown only while the row is expanded.
 */
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Localization;
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    /// <summary>
    /// A row of the invoice grid for a custom line (a line typed in by hand, with no product): its
    /// description, quantity, price and total, and the buttons that ask the grid to open or remove it.
    /// </summary>
    public partial class CustomInvoiceDetailLineItem : InvoiceDetailsGridRowItem
    {
        InvoiceDetail _invoiceDetail;
        readonly ILocalizationHelper _localizationHelper;

        public InvoiceDetailListGrid Grid { get; set; }

        public CustomInvoiceDetailLineItem()
        {
            InitializeComponent();
            selectedChanged();
            _localizationHelper = ServiceLocator.Resolve<ILocalizationHelper>();
        }

        public InvoiceDetail invoiceDetail
        {
            get { return _invoiceDetail; }
            set
            {
                // Returning on the same line keeps the handler from being added twice. Unhooking
                // the previous line stops a reused row from refreshing for a line it no longer
                // shows.
                if (_invoiceDetail == value) return;
                if (_invoiceDetail != null)
                    _invoiceDetail.Changed -= invoiceDetailRecordChanged;
                _invoiceDetail = value;
                _invoiceDetail.Changed += invoiceDetailRecordChanged;
                refreshData();
            }
        }

        void invoiceDetailRecordChanged(object sender, DevExpress.Xpo.ObjectChangeEventArgs e)
        {
            // The row sits inside a container on the grid, hence the two Parent steps. A row not
            // on a grid, or one whose grid has PauseBinding set, ignores the change.
            var pgrid = Parent?.Parent as InvoiceDetailListGrid;
            if (pgrid == null || pgrid.PauseBinding) return;
            refreshData();
        }

        public void refreshData()
        {
            var format = _localizationHelper.CurrencyFormatString();
            lblItemNumber.Text = "CUSTOM";
            lblItemDescription.Text = _invoiceDetail.description;
            // Quantity shows with no decimals, for example 1200 as "1,200" in an English culture.
            lblItemQuantity.Text = _invoiceDetail.qty.ToString("n0");
            lblItemPrice.Text = _invoiceDetail.price.ToString(format);
            // A non-taxable line gets " NT" after its formatted total.
            lblItemTotal.Text = _invoiceDetail.total.ToString(format) + (_invoiceDetail.taxable ? "" : " NT");
            lblDiscountAmount.Text = _invoiceDetail.discountDescription;
            // The discount line beneath the total is hidden when the line has no discount
            // description.
            lblDiscountAmount.Visible = !string.IsNullOrEmpty(_invoiceDetail.discountDescription);

            var invoice = _invoiceDetail.Invoice;
            // Without an invoice, both buttons keep whatever enabled state they already had.
            if (invoice != null)
            {
                // Each button needs both the invoice's per-line permission and an invoice that is
                // not read-only.
                sbRemove.Enabled = invoice.CanRemoveDetail(_invoiceDetail) && !invoice.IsReadOnly;
                sbDetails.Enabled = invoice.CanChangeDetailData(_invoiceDetail) && !invoice.IsReadOnly;
            }
        }

        public override void alignLabels()
        {
            var parent = Parent?.Parent as InvoiceDetailListGrid;
            if (parent == null) return;
            matchLabels(lblItemNumber, parent.lblItemNumber);
            matchLabels(lblItemDescription, parent.lblItemDescription);
            matchLabels(lblItemQuantity, parent.lblItemQuantity);
            matchLabels(lblItemPrice, parent.lblItemPrice);
            matchLabels(lblItemTotal, parent.lblItemTotal);
            // The discount label goes under the total column, one row below the total itself.
            matchLabels(lblDiscountAmount, parent.lblItemTotal);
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
            sbDetails.Visible = false;
            sbRemove.Visible = false;
        }

        protected override void onExpand()
        {
            base.onExpand();
            // Expanding shows both buttons even when refreshData has disabled them.
            sbDetails.Visible = true;
            sbRemove.Visible = true;
        }

        void row_Click(object sender, EventArgs e)
        {
            // Clicks on the panel and on every label except the discount label reach here and
            // select the row through the grid.
            onRowClick(this, EventArgs.Empty);
        }

        void panelControl1_Paint(object sender, PaintEventArgs e)
        {
            PaintBackgroundWithSkin(e);
        }

        void sbRemove_Click(object sender, EventArgs e)
        {
            onRequestRemove(this, EventArgs.Empty);
        }

        void sbDetails_Click(object sender, EventArgs e)
        {
            onRequestDetails(this, new DetailsRequestEventArgs(DetailsRequestEventArgs.RequestType.details));
        }
    }
}
