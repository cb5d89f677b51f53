/*
 * Shows one invoice detail as a row in the invoice detail grid. It fills the labels, the option
 * and return-reason lookups, the image and the location text from the bound InvoiceDetail.
 * Assigning invoiceDetail subscribes to that record's Changed event and calls refreshData, which
 * rebuilds every displayed value while _isLoading is set, so the lookups' EditValueChanged
 * handlers ignore those programmatic writes. When the user edits a lookup, the handler writes back
 * through SetFromProduct or SetFromReturnType while the owning Grid's PauseBinding is on, then
 * refreshes once itself. onShrink and onExpand toggle the detail-only controls, and clicks,
 * removal, details and serial requests are forwarded to the base row events.
 */
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Localization;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Galtefen.JSMS.Business.Model.Invoice;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.InvoiceDetailsGrid
{
    using Product = Galtefen.JSMS.Business.Model.Product;
    /// <summary>
    /// This is a lineitem object used in conjunction with InvoiceDetailList. It is basically a UI wrapper around an InvoiceDetail object, and is
    /// used to present the object in a listview
    /// </summary>
    /// 
    public partial class InvoiceLineItem : InvoiceDetailsGridRowItem
    {
        /// <summary>
        /// Owning grid whose PauseBinding flag the two lookup handlers toggle around their edits.
        /// It must be assigned before the user can change either lookup, because both handlers
        /// dereference it.
        /// </summary>
        public InvoiceDetailListGrid Grid { get; set; }

        /// <summary>
        /// Bound record, replaced only through the invoiceDetail property so that the Changed
        /// subscription always follows the current record.
        /// </summary>
        InvoiceDetail _invoiceDetail;
        /// <summary>
        /// True while refreshData writes to the controls, so the lookup EditValueChanged handlers
        /// treat those value changes as not coming from the user.
        /// </summary>
        bool _isLoading;

        private ILocalizationHelper _localizationHelper;

        /// <summary>
        /// Set in onExpand from whether the record's session holds any ReturnType rows.
        /// </summary>
        private bool HasReturnReasons { get; set; }

        /// <summary>
        /// Builds the designer controls before calling the inherited selectedChanged, then resolves
        /// the localization helper that refreshData uses for currency formatting.
        /// </summary>
        public InvoiceLineItem()
        {
            InitializeComponent();
            selectedChanged();

            _localizationHelper = ServiceLocator.Resolve<ILocalizationHelper>();
        }

        /// <summary>
        /// Disables removal, the details button and the option lookup, but leaves the return-reason
        /// lookup alone. refreshData calls it after applying the per-detail enable rules, so a
        /// read-only invoice overrides them.
        /// </summary>
        private void SetReadOnly()
        {
            sbRemove.Enabled = false;
            sbDetails.Enabled = false;
            leOptions.Enabled = false;
        }



        /// <summary>
        /// Copies left edge, width, padding and alignment from the grid's header labels so this
        /// row's columns line up, which requires Parent.Parent to be an InvoiceDetailListGrid.
        /// Option name and location share the description column. The discount amount copies this
        /// row's own total label, so it has to run after lblItemTotal has been matched.
        /// </summary>
        public override void alignLabels()
        {
            InvoiceDetailListGrid parent = Parent.Parent as InvoiceDetailListGrid;
            matchLabels(lblItemNumber, parent.lblItemNumber);
            matchLabels(lblItemDescription, parent.lblItemDescription);
            matchLabels(lblOptionName, parent.lblItemDescription);
            matchLabels(lblItemQuantity, parent.lblItemQuantity);
            matchLabels(lblItemPrice, parent.lblItemPrice);
            matchLabels(lblItemTotal, parent.lblItemTotal);
            matchLabels(lblLocation, parent.lblItemDescription);
            matchLabels(lblDiscountAmount, lblItemTotal);
        }

        private void matchLabels(LabelControl dest, LabelControl source)
        {
            dest.Left = source.Left;
            dest.Width = source.Width;
            dest.Padding = source.Padding;
            dest.Appearance.TextOptions.HAlignment = source.Appearance.TextOptions.HAlignment;
        }



        /// <summary>
        /// The setter ignores a reassignment of the same instance. Otherwise it unhooks Changed
        /// from the previous record before hooking the new one, so only the current record drives
        /// refreshes, and then repaints every control.
        /// </summary>
        public InvoiceDetail invoiceDetail
        {
            get { return _invoiceDetail; }
            set
            {
                if (_invoiceDetail != value)
                {
                    if (_invoiceDetail != null)
                        _invoiceDetail.Changed -= invoiceDetailRecordChanged;

                    _invoiceDetail = value;
                    _invoiceDetail.Changed += invoiceDetailRecordChanged;

                    refreshData();
                }
            }
        }
        /// <summary>
        /// Refreshes on any change to the bound record, except when the row is not yet placed
        /// inside a grid or the grid has paused binding. The lookup handlers pause binding while
        /// they rewrite the record, and they refresh afterward themselves.
        /// </summary>
        void invoiceDetailRecordChanged(object sender, DevExpress.Xpo.ObjectChangeEventArgs e)
        {
            var parent = Parent;
            if (parent == null) return;

            var pgrid = parent.Parent as InvoiceDetailListGrid;
            if (pgrid == null) return;

            if (pgrid.PauseBinding) return;

            refreshData();
        }

        /// <summary>
        /// Fills the option lookup with the group's members and preselects selection; a null
        /// selection leaves NullText showing. Visibility follows the row's isSelected state, and
        /// enabled is passed in as whether the line has no refInvoiceDetail.
        /// </summary>
        private void SetupGroupBoxForGroup(Product group, Product selection, bool enabled)
        {
            lblOptionName.Text = string.Format("{0}:", group.groupOptionName);
            leOptions.Properties.DataSource = group.groupMembers;
            leOptions.Properties.DisplayMember = "groupValue";
            leOptions.Properties.Columns[0].Caption = group.groupOptionName;
            leOptions.EditValue = selection;
            leOptions.Visible = isSelected;
            lblOptionName.Visible = isSelected;
            leOptions.Enabled = enabled;
        }


        public void refreshData()
        {
            _isLoading = true;
            // Product lines take this branch; gift certificate, card special and other non-product
            // lines take the else branch.
            if (_invoiceDetail.product != null)
            {
                lblGiftCardInfo.Visible = false;
                // A variant product lists its group's members with itself selected, while a group
                // product lists its own members with nothing chosen.
                if (_invoiceDetail.product.group != null)
                {
                    SetupGroupBoxForGroup(_invoiceDetail.product.group, _invoiceDetail.product, _invoiceDetail.refInvoiceDetail == null);//Allow the item to be changed if not tied to a parent grouped value
                }
                else if (_invoiceDetail.product.productType == Business.Model.ProductType.Group)
                {
                    SetupGroupBoxForGroup(_invoiceDetail.product, null, _invoiceDetail.refInvoiceDetail == null); //Allow the item to be changed if not tied to a parent grouped value
                }
                else
                {
                    leOptions.Visible = false;
                    lblOptionName.Visible = false;
                }

                lblItemNumber.Text = _invoiceDetail.product.styleNumber;
                lblItemDescription.Text = _invoiceDetail.product.title;

                // The return reason is only set when one exists, so a null returnType leaves
                // whatever value the lookup already held.
                if (_invoiceDetail.returnType != null)
                    lkReturnReason.EditValue = _invoiceDetail.returnType.id;

                // The serial link is visible for serialized products, and its text changes only
                // once a serial number is assigned.
                if (invoiceDetail.product.serialized)
                {
                    llSerialNumber.Visible = true;
                    if (invoiceDetail.productSerialNumber != null)
                        llSerialNumber.Text = "Serial Number: " + invoiceDetail.productSerialNumber.number;
                }
                else
                    llSerialNumber.Visible = false;

                // Kits show an empty price and the word KIT where the total would go.
                if (invoiceDetail.product.productType == Business.Model.ProductType.Kit)
                {
                    lblItemPrice.Text = string.Format("");
                    lblItemTotal.Text = "KIT";
                }
                else
                {
                    // The taxable marker is T or _ only when the system setting is on. With no
                    // invoice or no settings coordinator the setting counts as off and the marker
                    // stays empty.
                    bool ShowTaxableColumnInInvoice = false;
                    if (invoiceDetail != null && invoiceDetail.Invoice != null && invoiceDetail.Invoice.SettingsCoordinator != null)
                    {
                        ShowTaxableColumnInInvoice = invoiceDetail.Invoice.SettingsCoordinator.system.getSettingAsBool("system.invoice.showtaxablecolumnininvoicedetaillist", false);
                    }

                    string productType = "";
                    if (ShowTaxableColumnInInvoice)
                    {
                        productType = _invoiceDetail.taxable ? "T" : "_";
                    }

                    lblItemPrice.Text = string.Format("{0}", _invoiceDetail.price.ToString(_localizationHelper.CurrencyFormatString()), productType);

                    // Example: for a taxable line with the setting on, the total label reads the
                    // currency-formatted total, a space, then T. With the setting off, the text is
                    // the formatted total followed by a trailing space.
                    lblItemTotal.Text = string.Format("{0} {1}", _invoiceDetail.total.ToString(_localizationHelper.CurrencyFormatString()), productType);

                }

                // Kit membership is written first and a promotion code, if any, replaces it, so a
                // promoted kit part shows only the promo.
                lblInfo.Text = "";
                if (invoiceDetail.refKitProductDetail != null)
                    lblInfo.Text = string.Format("Part of kit: {0}", invoiceDetail.refKitProductDetail.product.styleNumber);

                if (invoiceDetail.Promotions.Any())
                    lblInfo.Text = "PROMO: " + invoiceDetail.Promotions.FirstOrDefault()?.Code;

            }
            else
            {
                // Gift certificate lines show GC, the description with its Posted or Not-Posted
                // state, and the approval code and message; the details button is hidden.
                if (invoiceDetail.widgetType == InvoiceDetail.WidgetType.gift_certificates)
                {
                    lblItemDescription.Text = string.Format("{0} - {1}", invoiceDetail.description, invoiceDetail.GiftCertificateCreditApplied ? "Posted" : "Not-Posted");
                    lblItemNumber.Text = "GC";

                    lblGiftCardInfo.Visible = true;
                    lblGiftCardInfo.Text = string.Format("{0}:{1}", invoiceDetail.GiftCertificateCreditApprovalCode, invoiceDetail.GiftCertificateCreditApprovalMessage);
                    llSerialNumber.Visible = false;

                    sbDetails.Visible = false;
                }
                else if (invoiceDetail.widgetType == InvoiceDetail.WidgetType.credit_card_special)
                {
                    lblItemDescription.Text = invoiceDetail.description;
                    lblItemNumber.Text = "SP";
                    llSerialNumber.Visible = false;
                    sbDetails.Visible = false;
                }
                else
                {
                    // Any other non-product line shows the literal text null in both labels.
                    lblItemNumber.Text = "null";
                    lblItemDescription.Text = "null";
                }

                bool ShowTaxableColumnInInvoice = false;
                if (invoiceDetail != null && invoiceDetail.Invoice != null && invoiceDetail.Invoice.SettingsCoordinator != null)
                {
                    ShowTaxableColumnInInvoice = invoiceDetail.Invoice.SettingsCoordinator.system.getSettingAsBool("system.invoice.showtaxablecolumnininvoicedetaillist", false);
                }

                string productType = "";
                if (ShowTaxableColumnInInvoice)
                {
                    productType = _invoiceDetail.taxable ? "T" : "_";
                }

                lblItemPrice.Text = string.Format("{0}", _invoiceDetail.price.ToString(_localizationHelper.CurrencyFormatString()), productType);

                lblItemTotal.Text = string.Format("{0} {1}", _invoiceDetail.total.ToString(_localizationHelper.CurrencyFormatString()), productType);
            }

            // Quantity is formatted with group separators and no decimals, so 1200 becomes 1,200
            // in a culture that uses commas.
            lblItemQuantity.Text = _invoiceDetail.qty.ToString("n0");

            // Discount labels appear only for non-kit lines whose discount description is not
            // empty. The description is copied into lblDiscountAmount in every case, so a hidden
            // label still holds it.
            if (_invoiceDetail.product == null || _invoiceDetail.product.productType != Business.Model.ProductType.Kit)
            {
                
                if (_invoiceDetail.discountDescription != "")
                {
                    this.lblDiscount.Visible = true;
                    this.lblDiscountAmount.Visible = true;
                    this.lblDiscountAmount.Text = _invoiceDetail.discountDescription;
                }
                else
                {
                    this.lblDiscount.Visible = false;
                    this.lblDiscountAmount.Visible = false;
                    this.lblDiscountAmount.Text = _invoiceDetail.discountDescription;
                }
            }
            else
            {
                this.lblDiscount.Visible = false;
                this.lblDiscountAmount.Visible = false;
                this.lblDiscountAmount.Text = _invoiceDetail.discountDescription;
            }

            // The image is chosen by widget type; any other type keeps the image that was already
            // set.
            if (invoiceDetail.widgetType == InvoiceDetail.WidgetType.InventoryItem)
            {
                pbox1.Image = _invoiceDetail.productImage;
            }
            else if (invoiceDetail.widgetType == InvoiceDetail.WidgetType.gift_certificates)
            {
                pbox1.Image = Properties.Resources.GenericCC_large;
            }
            else if (invoiceDetail.widgetType == InvoiceDetail.WidgetType.credit_card_special)
            {
                pbox1.Image = Properties.Resources.credit_card_large;
            }



            // Button and lookup enablement comes from the invoice's rules for this detail. With no
            // invoice, these controls keep their previous state.
            if (invoiceDetail.Invoice != null)
            {
                sbRemove.Enabled = invoiceDetail.Invoice.CanRemoveDetail(invoiceDetail);
                sbDetails.Enabled = true;
                leOptions.Enabled = invoiceDetail.Invoice.CanChangeDetailData(invoiceDetail);
                lkReturnReason.Enabled = invoiceDetail.Invoice.CanChangeDetailData(invoiceDetail);
            }

            // With exactly one commission entry, its user name is appended to the prefix alone.
            // Otherwise each entry adds its name, percentage and a semicolon, so two users at 0.5
            // each give a name (50%); pattern twice, with percent spacing set by the culture. With
            // no entries, the label is just the prefix resource.
            string commssionSummaryLabel = Properties.Resources.InvoiceLineItemSoldBy;
            if (_invoiceDetail.commission.Count() == 1)
            {
                commssionSummaryLabel += _invoiceDetail.commission.First().commissionUser.UserName;
            }
            else
            {
                foreach (InvoiceDetailCommission com in _invoiceDetail.commission)
                {
                    commssionSummaryLabel += string.Format("{0} ({1:p0});", com.commissionUser.UserName, com.percentage);
                }
            }

            lblCommission.Text = commssionSummaryLabel;


            if (invoiceDetail.location != null)
            {
                // For not_merchandise lines the text describes reservation state. The reserved
                // sentence appears when the invoice is in reserve state and the sold sentence when
                // it is fulfilled. If neither applies, or qty is 0, a will-be-reserved sentence is
                // used instead. Example: qty 3 on a reserved invoice gives 3 Reserved in X from Y.
                if (invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.not_merchandise)
                {
                    string reservedLocation = invoiceDetail.reserveLocation == null ? "(unknown)" : invoiceDetail.reserveLocation.description;
                    int reservedQty = invoiceDetail.Invoice.IsInReserveState() ? invoiceDetail.qty : 0;
                    int soldQty = invoiceDetail.Invoice.IsInFulfilledState() ? invoiceDetail.qty : 0;
                    string text = "";

                    if (reservedQty > 0)
                        text += string.Format("{0} Reserved in {1} from {2}. ", invoiceDetail.qty, reservedLocation, invoiceDetail.location.description);

                    if (soldQty > 0)
                        text += string.Format("{0} Sold from {1}", soldQty, reservedLocation);

                    if (string.IsNullOrWhiteSpace(text))
                        text += string.Format("{0} Will be reserved in {1} from {2}", invoiceDetail.qty, reservedLocation, invoiceDetail.location.description);

                    lblLocation.Text = text;
                }
                else
                {
                    lblLocation.Text = string.Format("Location: {0}", invoiceDetail.location.description);
                }
            }
            else
            {
                lblLocation.Text = string.Format("Location: none");
            }
            // Loading ends before the read-only step, which changes only Enabled states and does
            // not write lookup values.
            _isLoading = false;


            // A read-only invoice disables the row's editing controls, overriding the per-detail
            // rules applied above.
            bool readOnly = false;
            if (this._invoiceDetail.Invoice != null)
            {
                readOnly = _invoiceDetail.Invoice.IsReadOnly;
                if (readOnly)
                    this.SetReadOnly();
            }
        }

        /// <summary>
        /// A collapsed row hides the image, the option controls and the return-reason controls.
        /// </summary>
        protected override void onShrink()
        {
            base.onShrink();
            pbox1.Visible = false;
            lblOptionName.Visible = false;
            leOptions.Visible = false;
            lbReturnReason.Visible = false;
            lkReturnReason.Visible = false;
        }

        /// <summary>
        /// Expanding always shows the image. For product lines it restores the option controls on
        /// grouped products. It shows the return-reason controls only for merchandise lines whose
        /// session holds at least one ReturnType, and it re-queries that count on each expand.
        /// </summary>
        protected override void onExpand()
        {
            base.onExpand();
            pbox1.Visible = true;

            if (invoiceDetail.product == null)
                return;

            if (_invoiceDetail.product.group != null || _invoiceDetail.product.productType == Business.Model.ProductType.Group)
            {
                lblOptionName.Visible = true;
                leOptions.Visible = true;
            }

            HasReturnReasons = _invoiceDetail.Session.Query<ReturnType>().Any();
            lbReturnReason.Visible = _invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.merchandise && HasReturnReasons;
            lkReturnReason.Visible = _invoiceDetail.invoiceDetailType == InvoiceDetail.InvoiceDetailType.merchandise && HasReturnReasons;
        }

        /// <summary>
        /// Clicks on the row, its panel and most labels route here and raise the base row click
        /// with this row as sender.
        /// </summary>
        private void InvoiceLineItem_Click(object sender, EventArgs e)
        {
            onRowClick(this, new EventArgs());
        }

        /// <summary>
        /// Paints the skin background, then copies the skin's colors onto the labels so their text
        /// and background match the current skin state.
        /// </summary>
        private void panelControl1_Paint(object sender, PaintEventArgs e)
        {


            var element = this.PaintBackgroundWithSkin(e);
            this.lblDiscount.Appearance.ForeColor = element.Color.ForeColor;
            setLabelsColor(element.Color);
        }




        private void setLabelsColor(DevExpress.Skins.SkinColor color)
        {
            setLabelColor(lblItemNumber, color);
            setLabelColor(lblItemDescription, color);
            setLabelColor(lblItemQuantity, color);
            setLabelColor(lblItemPrice, color);
            setLabelColor(lblItemTotal, color);
            setLabelColor(lblDiscountAmount, color);
            setLabelColor(lblDiscount, color);
            setLabelColor(lblLocation, color);
            setLabelColor(lbReturnReason, color);
            setLabelColor(lblOptionName, color);
        }

        /// <summary>
        /// Writes only when a color differs from the label's current one, so repeated paints with
        /// an unchanged skin leave the appearance untouched.
        /// </summary>
        private void setLabelColor(LabelControl lbl, DevExpress.Skins.SkinColor color)
        {
            if (!lbl.ForeColor.Equals(color.ForeColor))
            {
                lbl.Appearance.Options.UseForeColor = true;
                lbl.Appearance.ForeColor = color.ForeColor;
            }

            if (!lbl.BackColor.Equals(color.BackColor))
            {
                lbl.Appearance.BackColor = color.BackColor;
                lbl.Appearance.Options.UseBackColor = true;
            }
        }

        private void sbRemove_Click(object sender, EventArgs e)
        {
            onRequestRemove(this, new EventArgs());
        }

        private void sbDetails_Click(object sender, EventArgs e)
        {
            onRequestDetails(this, new DetailsRequestEventArgs(DetailsRequestEventArgs.RequestType.details));
        }

        private void sbDiscount_Click(object sender, EventArgs e)
        {
            onRequestDetails(this, new DetailsRequestEventArgs(DetailsRequestEventArgs.RequestType.discount));
        }
        /// <summary>
        /// Raises a serial request through the base row. If a serial number exists afterward, the
        /// link shows the bare number without the prefix that refreshData adds.
        /// </summary>
        private void llSerialNumber_Click(object sender, EventArgs e)
        {
            onRequestDetails(this, new DetailsRequestEventArgs(DetailsRequestEventArgs.RequestType.serial));
            if (invoiceDetail.productSerialNumber != null)
                this.llSerialNumber.Text = invoiceDetail.productSerialNumber.number;
        }

        /// <summary>
        /// Ignores changes made by refreshData, and a null selection does nothing. For a user
        /// choice, it pauses the grid's binding so the record's Changed events do not refresh
        /// mid-update. It then applies the chosen group member to the detail, refreshes once and
        /// resumes binding.
        /// </summary>
        private void leOptions_EditValueChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;

            Product groupMember = leOptions.EditValue as Product;
            if (groupMember != null)
            {
                this.Cursor = Cursors.WaitCursor;
                Grid.PauseBinding = true;
                invoiceDetail.SetFromProduct(groupMember, true);
                refreshData();
                Grid.PauseBinding = false;
                this.Cursor = Cursors.Default;


            }
        }

        /// <summary>
        /// Loads return types through the bound record's session, so _invoiceDetail must be set
        /// before the collection loads.
        /// </summary>
        private void xpReturnTypes_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            e.Session = _invoiceDetail.Session;
        }

        /// <summary>
        /// EditValue holds the ReturnType id because the lookup's ValueMember is id, hence the int
        /// cast. The change is applied under paused binding, in the same order as the option
        /// lookup.
        /// </summary>
        private void lkReturnReason_EditValueChanged(object sender, EventArgs e)
        {
            if (_isLoading) return;

            var returnType = lkReturnReason.EditValue;
            if (returnType != null)
            {
                this.Cursor = Cursors.WaitCursor;
                Grid.PauseBinding = true;
                invoiceDetail.SetFromReturnType((int)returnType);
                refreshData();
                Grid.PauseBinding = false;
                this.Cursor = Cursors.Default;
            }
        }
    }
}
