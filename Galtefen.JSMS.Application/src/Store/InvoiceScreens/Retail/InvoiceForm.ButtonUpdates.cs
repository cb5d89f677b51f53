/*
 * Refreshes the retail invoice form's bar items, layout panels and read-only detail fields from
 * the invoice held by _mgr, the settings and permission checks on _was, and the language code in
 * m_Language. UpdateButtons works through the controls one by one and calls UpdateFiscalButton
 * part-way through. Several controls are assigned more than once, so whatever the method sets last
 * is what the user sees. UpdateButtons reads _mgr.invoice with no null check, so an invoice must
 * be loaded before it runs. UpdateInvoiceDetailInfo copies numbers, totals, tax, shipping and
 * seller into the detail fields, and does nothing when there is no invoice.
 */
using System.Linq;
using DevExpress.XtraLayout.Utils;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Compliance;
using Galtefen.Charm.Objects.Specs.Store.Compliance;
using Galtefen.JSMS.Business.Services.Framework.Services;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using Galtefen.JSMS.Application.Properties;
using System.Drawing;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail {

    public partial class InvoiceForm : BaseForm {

        /// <summary>
        /// Each control's enabled or visible state is recomputed from the current invoice on every
        /// call, so the method can be re-run after any change to the invoice.
        /// </summary>
        private void UpdateButtons() {
            bbCustomers.Enabled = _mgr.canAssignCustomerToInvoice();
            // This is overwritten further down by canChangeCustomerDetails, which is the value
            // that takes effect.
            btnCustomerDetail.Enabled = _mgr.canAssignCustomerToInvoice();
            bbProducts.Enabled = _mgr.invoice.CanAddProductsToInvoice();
            barEditStyleNumberType.Enabled = _mgr.invoice.CanAddProductsToInvoice();
            // The custom-line button shows only when the manager allows custom lines and the
            // system setting is on; the setting defaults to false when absent.
            bbiAddCustomLine.Visibility = (_mgr.canAddCustomLineToInvoice() && _was.settings.system.getSettingAsBool("system.invoice.customlineitems", false))
                ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbPayments.Enabled = _mgr.canAddPayment();
            // The tax rate can be changed only while payments can still be added and the invoice
            // itself allows a tax change.
            TaxRateButton.Enabled = (_mgr.canAddPayment() && _mgr.invoice.CanChangeTaxRate());

            btnShippingAmount.Enabled = !_mgr.invoice.hasShipped;
            btnShippingCarrier.Enabled = !_mgr.invoice.hasShipped;

            bbPark.Enabled = _mgr.canPark();
            bbReturn.Enabled = _mgr.invoice.CanReturnProducts() && _was.secCheck(SecDefs.JSMS_STORE_RETURNS_CREATE);
            bbReceipt.Enabled = _mgr.canPrintReceipt();
            // The visibility must be set before the next line, because enabling the voucher button
            // depends on it being visible.
            bbVoucher.Visibility = _was.settings.system.getSettingAsBool("system.invoice.showvoucherprinting", false) ? BarItemVisibility.Always : BarItemVisibility.Never;
            bbVoucher.Enabled = _mgr.canPrintVoucher() && bbVoucher.Visibility == BarItemVisibility.Always;
            // Sets bbFiscal, and sets bbSendToPOS.Enabled and sbUsoCFDI.Enabled in the Ultra case;
            // bbSendToPOS visibility is decided below.
            UpdateFiscalButton();
            // Admins keep access to the tools menu even when the invoice cannot be voided.
            bbTools.Enabled = _mgr.canVoidInvoice() || _was.user.IsAdmin();
            btnShip.Enabled = _mgr.canAddShippingAddress();
            btnInvoiceCorrection.Enabled = _was.user.IsAdmin() && _mgr.invoice.IsInFulfilledState();
            // For pickup and shipping invoices the branch below replaces this with CanPickup or
            // CanShip.
            btnCompleteShip.Enabled = _mgr.invoice.isShipping && !_mgr.invoice.hasShipped;
            btnCustomerDetail.Enabled = _mgr.canChangeCustomerDetails();
            btnPayAcct.Visible = _mgr.canMakeStoreCreditPayment();
            bbLayaway.Enabled = _mgr.canConvertToLayaway();
            lbShippingTitle.Visible = _mgr.isShipping();
            btnCancel.Enabled = _mgr.invoice.CanCancel();
            bbiConvertToPreselect.Enabled = _mgr.invoice.CanConvertToPreselect() && _was.secCheck(SecDefs.JSMS_STORE_SALES_CONVERTTOPRESELECT);
            bbiRollBack.Enabled = _mgr.invoice.CanRollbackToInProgress() && _was.secCheck(SecDefs.JSMS_STORE_SALES_ROLLBACKTOINPROGRESS);

            if (_mgr.canSeeCheckList()) {
                btnCheckList.Visibility = BarItemVisibility.Always;
            } else {
                btnCheckList.Visibility = BarItemVisibility.Never;
            }

            // Pickup is checked first, so an invoice flagged both as pickup and as shipping gets
            // the Pick-Up button. Both branches reuse btnCompleteShip and change only its caption,
            // glyph and enabling rule.
            if (_mgr.invoice.isPickup) {
                bbiReadyToPickup.Enabled = _mgr.invoice.CanSetReadyForPickup();
                bbiReadyToPickup.Visibility = BarItemVisibility.Always;

                btnCompleteShip.Caption = "Pick-Up";
                btnCompleteShip.Enabled = _mgr.invoice.CanPickup();
                btnCompleteShip.Visibility = BarItemVisibility.Always;
                btnCompleteShip.LargeGlyph = Properties.Resources.PickUpInStore_24;
            } else if (_mgr.invoice.isShipping) {
                bbiReadyToPickup.Enabled = _mgr.invoice.CanSetReadyForPickup();
                bbiReadyToPickup.Visibility = BarItemVisibility.Always;

                // This caption is replaced just below by the language-specific text.
                btnCompleteShip.Caption = "Ready To Ship";
                btnCompleteShip.Enabled = _mgr.invoice.CanShip();
                btnCompleteShip.Visibility = BarItemVisibility.Always;
                if (m_Language == "es") {
                    btnCompleteShip.Caption = "Listo Para Enviar";
                } else {
                    btnCompleteShip.Caption = "Ready To Ship";
                }
            } else {
                btnCompleteShip.Visibility = BarItemVisibility.Never;
                bbiReadyToPickup.Visibility = BarItemVisibility.Never;
            }

            // This block only hides the buttons and never sets them back to Always, so they stay
            // hidden until something else shows them.
            if (!_mgr.invoice.CanVoid() || !_was.secCheck(SecDefs.JSMS_STORE_SALES_VOID)) {
                bbVoid.Visibility = BarItemVisibility.Never;
                bbWebOrderCancel.Visibility = BarItemVisibility.Never;
            }

            // With an external POS interface that cannot accept this invoice, the visibility is
            // left as it was. In every case the _isUltra block below decides the final visibility.
            if (_mgr.UsingExternalPosInterface()) {
                if (_mgr.invoice.CanSendToExternalPosInterface()) {
                    bbSendToPOS.Visibility = BarItemVisibility.Always;
                }
            } else {
                bbSendToPOS.Visibility = BarItemVisibility.Never;
            }

            // Ultra mode always shows the send-to-POS button and renames both fiscal buttons.
            // Otherwise the button is hidden, whatever the previous block set.
            if (_isUltra) {
                bbSendToPOS.Visibility = BarItemVisibility.Always;
                bbFiscal.Caption = "Enviar AWS Ultra";
                bbSendToPOS.Caption = "Enviar LW";
            }
            else 
                bbSendToPOS.Visibility = BarItemVisibility.Never;

            // The second placeholder is filled with an empty string, so the caption ends in a
            // blank line before any location text. For example, user clerk1 at location Main shows
            // "Logged In As: clerk1", an empty line, then "Location: Main".
            string formattedString = "Logged In As: {0}\n{1}\n";
            string formatLocationString = "Location: {0}";
            if (m_Language == "es") {
                formattedString = "Conectado como: {0}\n{1}\n";
                formatLocationString = "Ubicación: {0}";
            }
            if (m_Language == "pt") {
                formattedString = "Conectado como: {0}\n{1}\n";
                formatLocationString = "Localização: {0}";
            }
            barTextInfo.Caption = string.Format(formattedString, _was.user.UserName, "");

            // A location-aware manager with no current location gets the localized "unknown" text
            // instead of a description.
            if (_mgr.isLocationAware()) {
                if (_mgr.currentLocation != null) {
                    barTextInfo.Caption += string.Format(formatLocationString, _mgr.currentLocation.description);
                } else if (m_Language == "es") {
                    barTextInfo.Caption += string.Format("Ubicación: Desconocido");
                } else if (m_Language == "pt") {
                    barTextInfo.Caption += string.Format("Localização:  Desconhecido");
                } else
                    barTextInfo.Caption += string.Format("Location: unknown");
            }

            // With no customer, the three credit fields keep whatever they showed before.
            if (_mgr.invoice.customer != null) {
                txtAccountBalance.EditValue = _mgr.invoice.customer.CreditBalance;
                // Available credit is the limit minus the balance; a limit of 500 and a balance of
                // 120 give 380.
                txtAvailableCredit.EditValue = _mgr.invoice.customer.CreditLimit - _mgr.invoice.customer.CreditBalance;
                txtCreditLimit.EditValue = _mgr.invoice.customer.CreditLimit;
            }

            // Both lookups are re-queried through the XPO session and materialized on every
            // refresh.
            this.lkShippingCarrier.Properties.DataSource = _mgr.xpoSession.Query<ShippingCarrierType>().ToList();
            this.lkShippingMethod.Properties.DataSource = _mgr.xpoSession.Query<ShippingMethodType>().ToList();

            if (_mgr.UsingClasses()) {
                bbiClass.Visibility = BarItemVisibility.Always;
                // When no class is set, the caption and text box keep their previous contents.
                if (_mgr.invoice.Class != null) {
                    bbiClass.Caption = _mgr.invoice.Class.Name;
                    txtInvoiceClass.Text = _mgr.invoice.Class.Name;
                }

                bbiClass.Enabled = _mgr.invoice.CanChangeClass();
                sbClass.Enabled = _mgr.invoice.CanChangeClass();
            } else {
                bbiClass.Visibility = BarItemVisibility.Never;
                bbiClass.Enabled = false;
                txtInvoiceClass.Visible = false;
                sbClass.Visible = false;
            }

            // A blank or whitespace code clears the promotion editor and hides the panel. A set
            // code shows the total discount, and the promotion title when the lookup finds one, or
            // an empty label when it returns null.
            if (string.IsNullOrWhiteSpace(_mgr.invoice.PromotionCode)) {
                bbiPromotions.EditValue = "";
                lciPromotionPanel.Visibility = LayoutVisibility.Never;
            } else {
                bbiPromotions.EditValue = _mgr.invoice.PromotionCode;
                lciPromotionPanel.Visibility = LayoutVisibility.Always;
                txtTotalDiscount.EditValue = _mgr.invoice.GetTotalDiscount();
                this.lblPromotionName.Text = _promotionsCalculatorService.GetPromotionWithCode(_mgr.invoice.PromotionCode)?.Title ?? "";
            }

            if (_mgr.invoice.HasComplianceItems()) {
                lciCompliancePanel.Visibility = LayoutVisibility.Always;
                // All three icons are hidden first so that exactly one of them ends up visible for
                // each handled result. Any other result leaves every icon hidden and the label
                // unchanged.
                peBlocked.Visible = false;
                peWarning.Visible = false;
                peCheckBox.Visible = false;
                switch (_mgr.invoice.ComplianceCheckResult) {
                    case ComplianceCheckResult.NoComplianceEventsTriggered:
                    // An unchecked invoice is shown the same as one with no triggered events.
                    case ComplianceCheckResult.NotChecked:
                        peCheckBox.Visible = true;
                        lblCompliance.Text = "No Compliance Issues.";
                        break;
                    case ComplianceCheckResult.ComplianceEventsResolved:
                        peCheckBox.Visible = true;
                        lblCompliance.Text = "Compliances events resolved.";
                        break;
                    case ComplianceCheckResult.ComplianceEventsNeedConfirmation:
                        peWarning.Visible = true;
                        lblCompliance.Text = Resources.ComplianceCheckResultComplianceEventsNeedConfirmation;
                        break;
                    case ComplianceCheckResult.ComplianceEventsBlockInvoice:
                        peBlocked.Visible = true;
                        lblCompliance.Text = Resources.ComplianceCheckResultComplianceEventsBlockInvoice;
                        break;
                }
            } else {
                lciCompliancePanel.Visibility = LayoutVisibility.Never;
            }

            // Promotions follow the same rule as adding products.
            bbiPromotions.Enabled = _mgr.invoice.CanAddProductsToInvoice();

            if (_mgr.invoice.invoiceType == Invoice.InvoiceType.Return) {
                lciReturnPanel.Visibility = LayoutVisibility.Always;
                ckOtherStoreReturn.Enabled = !_mgr.invoice.IsInFulfilledState() && !_mgr.invoice.IsVoided;
                // The no-reference box is enabled exactly when the other-store checkbox is, which
                // is only for returns that are neither fulfilled nor voided.
                chkNoReference.Enabled = ckOtherStoreReturn.Enabled;
                bool invoiceNumberEditable = _mgr.invoice.CanChangeOtherStoreInvoiceNumber();
                txtOriginalInvoiceNumber.ReadOnly = !invoiceNumberEditable;
                // The label mirrors the text box's visibility, which this method does not set
                // itself.
                lblTicketSale.Visible = txtOriginalInvoiceNumber.Visible;
                ckOtherStoreReturn.Checked = _mgr.invoice.isOtherStoreReturn;
                txtOriginalInvoiceNumber.Text = _mgr.invoice.refOtherStoreInvoiceNumber;
            } else
                lciReturnPanel.Visibility = LayoutVisibility.Never;

            if (_isUltra) {
                txtUsoCFDI.Text = _mgr.invoice.UsoCFDI;
            }
            // This replaces the canConvertToLayaway result set earlier, so only the layaway-create
            // permission decides the button.
            bbLayaway.Enabled = _was.secCheck(SecDefs.JSMS_STORE_LAYAWAYS_CREATE);
        }

        /// <summary>
        /// Without a fiscal configuration the fiscal button is hidden, and its enabled state and
        /// the Ultra buttons are left untouched.
        /// </summary>
        private void UpdateFiscalButton() {
            if (_fiscalConfig != null) {
                bbFiscal.Visibility = _fiscalConfig.Enabled ? BarItemVisibility.Always : BarItemVisibility.Never;
                bbFiscal.Enabled = _mgr.invoice.IsReadyForFiscalDocument();

                if (_isUltra) {
                    // When the type code is not 3, sending to POS is always disabled, and the CFDI
                    // use button is enabled exactly when the fiscal button is not.
                    if (_mgr.invoice.invoiceTypeAsInt != 3) {
                        bbSendToPOS.Enabled = false;
                        if (bbFiscal.Enabled) { 
                            sbUsoCFDI.Enabled = false;
                        }
                        else {
                            sbUsoCFDI.Enabled = true;
                        }
                    }
                    else {
                        // For type 3, sending is first enabled only when a fiscal document is not
                        // ready. A fulfilled state, compared by its name, then overrides this: it
                        // is disabled if the invoice was already reported to the mall and enabled
                        // if not.
                        if (bbFiscal.Enabled) {
                            bbSendToPOS.Enabled = false;
                        }
                        else if ((_mgr.invoice != null) && (_mgr.invoice.invoiceTypeAsInt == 3)) {
                            bbSendToPOS.Enabled = true;
                        }
                        if (_mgr.invoice.state.ToString() == "Fulfilled" && _mgr.invoice.IsReportedToMall) {
                            bbSendToPOS.Enabled = false;
                        } else if (_mgr.invoice.state.ToString() == "Fulfilled" && !_mgr.invoice.IsReportedToMall) {
                            bbSendToPOS.Enabled = true;
                        }
                        // Any payment already reported as LW locks the CFDI use button. The loop
                        // stops at the first such payment, and otherwise the button keeps its
                        // earlier state.
                        if (_mgr.invoice.payments != null) {
                            foreach (var payment in _mgr.invoice.payments) {
                                if (payment.IsReportedToUltraAsLW == true) {
                                    sbUsoCFDI.Enabled = false;
                                    break;
                                }
                            }
                        }
                    }
                }
            } else {
                bbFiscal.Visibility = BarItemVisibility.Never;
            }
        }

        /// <summary>
        /// Fills the read-only detail fields from the current invoice. With a null invoice every
        /// field keeps its previous value.
        /// </summary>
        private void UpdateInvoiceDetailInfo() {
            if (_mgr.invoice != null) {
                txtInvoiceNumber.Text = _mgr.invoice.invoiceNumber;
                txtInvoiceState.Text = _mgr.invoice.stateAsString;
                txtInvoiceType.Text = _mgr.invoice.invoiceTypeAsString;
                txtInvoiceSubTotal.EditValue = _mgr.invoice.subTotal;
                txtRefNumber.EditValue = _mgr.invoice.invoiceReferenceNumber;

                txtCustomField1.EditValue = _mgr.invoice.CustomField1;
                txtCustomField2.EditValue = _mgr.invoice.CustomField2;
                txtCustomField3.EditValue = _mgr.invoice.CustomField3;

                if (_mgr.invoice.shippingCarrier != null) {
                    txtInvoiceShipMethod.Text = _mgr.invoice.shippingCarrier.description;
                } else {
                    txtInvoiceShipMethod.Text = "";
                }

                txtInvoiceShippingAmount.EditValue = _mgr.invoice.shippingAmount;
                txtInvoiceBalance.EditValue = _mgr.invoice.balance;
                txtInvoiceTotal.EditValue = _mgr.invoice.total;
                // A nonzero secondary tax is shown after the primary tax, both formatted with the
                // localization currency format; for example, tax 8.25 and secondary 2.00 show as
                // 8.25 / 2.00 in that format.
                if (_mgr.invoice.SecondaryTaxTotal != 0) {
                    txtInvoiceTaxAmount.Text = _mgr.invoice.tax.ToString(_localizationHelper.CurrencyFormatString()) 
                        + " / " + _mgr.invoice.SecondaryTaxTotal.ToString(_localizationHelper.CurrencyFormatString());
                } else {
                    txtInvoiceTaxAmount.Text = _mgr.invoice.tax.ToString(_localizationHelper.CurrencyFormatString());
                }
                // Without a tax table, a localized "none set" text is shown.
                if (_mgr.invoice.taxTable != null) {
                    txtInvoiceTaxRate.EditValue = _mgr.invoice.taxTable.AsString;
                } else if (m_Language == "es")
                    txtInvoiceTaxRate.EditValue = "Nada Conjunto";
                else if (m_Language == "pt")
                    txtInvoiceTaxRate.EditValue = "Nada em conjunto";
                else
                    txtInvoiceTaxRate.EditValue = "None Set";
                invoiceDetailListGrid1.lblQty.Text = _mgr.invoice.totalQuantity().ToString();
                // A null seller is shown as "none/split" in the current language.
                if (_mgr.invoice.soldBy != null) {
                    if (m_Language == "es")
                        lblSoldBy.Caption = "Vendido Por: " + _mgr.invoice.soldBy.Name;
                    else if (m_Language == "pt")
                        lblSoldBy.Caption = "Vendido Por: " + _mgr.invoice.soldBy.Name;
                    else
                        lblSoldBy.Caption = "Sold By: " + _mgr.invoice.soldBy.Name;
                } else
                if (m_Language == "es")
                    lblSoldBy.Caption = "Vendido Por: nada/dividido";
                else if (m_Language == "pt")
                    lblSoldBy.Caption = "Vendido Por: nada/dividido";
                else {
                    lblSoldBy.Caption = "Sold By: none/split";
                }

                // A non-taxable invoice turns both tax fields light coral. On a taxable invoice,
                // the color is reset to the invoice number field's color only if it is still
                // coral, so any other custom color is kept.
                if (!_mgr.invoice.taxable) {
                    txtInvoiceTaxRate.BackColor = Color.LightCoral;
                    txtInvoiceTaxAmount.BackColor = Color.LightCoral;
                } else {
                    if (txtInvoiceTaxRate.BackColor == Color.LightCoral) {
                        txtInvoiceTaxRate.BackColor = txtInvoiceNumber.BackColor;
                    }

                    if (txtInvoiceTaxAmount.BackColor == Color.LightCoral) {
                        txtInvoiceTaxAmount.BackColor = txtInvoiceNumber.BackColor;
                    }
                }
            }
        }
    }
}
