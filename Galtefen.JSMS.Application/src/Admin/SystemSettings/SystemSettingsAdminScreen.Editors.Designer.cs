using System;
namespace Galtefen.JSMS.Application.Admin.SystemSettings
{
    partial class SystemSettingsAdminScreen
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Galtefen.JSMS.Application.Admin.SystemSettings.SystemSettingsAdminScreen));
            this.ckProfitPointLocationId.Name = "ckProfitPointLocationId";
            this.ckProfitPointLocationId.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.ckProfitPointLocationId.StyleController = this.layoutControl1;
            resources.ApplyResources(this.ckProfitPointClientId, "ckProfitPointClientId");
            this.ckProfitPointClientId.MenuManager = this.barManager1;
            this.ckProfitPointClientId.Name = "ckProfitPointClientId";
            this.ckProfitPointClientId.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.ckProfitPointClientId.StyleController = this.layoutControl1;
            resources.ApplyResources(this.ckProfitPointSystemId, "ckProfitPointSystemId");
            this.ckProfitPointSystemId.MenuManager = this.barManager1;
            this.ckProfitPointSystemId.Name = "ckProfitPointSystemId";
            this.ckProfitPointSystemId.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.ckProfitPointSystemId.StyleController = this.layoutControl1;
            resources.ApplyResources(this.ckCharmGiftCardsEnabled, "ckCharmGiftCardsEnabled");
            this.ckCharmGiftCardsEnabled.MenuManager = this.barManager1;
            this.ckCharmGiftCardsEnabled.Name = "ckCharmGiftCardsEnabled";
            this.ckCharmGiftCardsEnabled.Properties.Caption = resources.GetString("ckCharmGiftCardsEnabled.Properties.Caption");
            this.ckCharmGiftCardsEnabled.Properties.DisplayValueChecked = resources.GetString("ckCharmGiftCardsEnabled.Properties.DisplayValueChecked");
            this.ckCharmGiftCardsEnabled.Properties.DisplayValueGrayed = resources.GetString("ckCharmGiftCardsEnabled.Properties.DisplayValueGrayed");
            this.ckCharmGiftCardsEnabled.Properties.DisplayValueUnchecked = resources.GetString("ckCharmGiftCardsEnabled.Properties.DisplayValueUnchecked");
            this.ckCharmGiftCardsEnabled.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCharmGiftCardsEnabled.Properties.GlyphVerticalAlignment")));
            this.ckCharmGiftCardsEnabled.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkExternalCreditCardProcessing, "chkExternalCreditCardProcessing");
            this.chkExternalCreditCardProcessing.MenuManager = this.barManager1;
            this.chkExternalCreditCardProcessing.Name = "chkExternalCreditCardProcessing";
            this.chkExternalCreditCardProcessing.Properties.Caption = resources.GetString("chkExternalCreditCardProcessing.Properties.Caption");
            this.chkExternalCreditCardProcessing.Properties.DisplayValueChecked = resources.GetString("chkExternalCreditCardProcessing.Properties.DisplayValueChecked");
            this.chkExternalCreditCardProcessing.Properties.DisplayValueGrayed = resources.GetString("chkExternalCreditCardProcessing.Properties.DisplayValueGrayed");
            this.chkExternalCreditCardProcessing.Properties.DisplayValueUnchecked = resources.GetString("chkExternalCreditCardProcessing.Properties.DisplayValueUnchecked");
            this.chkExternalCreditCardProcessing.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkExternalCreditCardProcessing.Properties.GlyphVerticalAlignment")));
            this.chkExternalCreditCardProcessing.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkShowVendorCost, "chkShowVendorCost");
            this.chkShowVendorCost.MenuManager = this.barManager1;
            this.chkShowVendorCost.Name = "chkShowVendorCost";
            this.chkShowVendorCost.Properties.Caption = resources.GetString("chkShowVendorCost.Properties.Caption");
            this.chkShowVendorCost.Properties.DisplayValueChecked = resources.GetString("chkShowVendorCost.Properties.DisplayValueChecked");
            this.chkShowVendorCost.Properties.DisplayValueGrayed = resources.GetString("chkShowVendorCost.Properties.DisplayValueGrayed");
            this.chkShowVendorCost.Properties.DisplayValueUnchecked = resources.GetString("chkShowVendorCost.Properties.DisplayValueUnchecked");
            this.chkShowVendorCost.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkShowVendorCost.Properties.GlyphVerticalAlignment")));
            this.chkShowVendorCost.StyleController = this.layoutControl1;
            resources.ApplyResources(this.ckBookSheetViewShowTaxInclusivePricing, "ckBookSheetViewShowTaxInclusivePricing");
            this.ckBookSheetViewShowTaxInclusivePricing.MenuManager = this.barManager1;
            this.ckBookSheetViewShowTaxInclusivePricing.Name = "ckBookSheetViewShowTaxInclusivePricing";
            this.ckBookSheetViewShowTaxInclusivePricing.Properties.Caption = resources.GetString("ckBookSheetViewShowTaxInclusivePricing.Properties.Caption");
            this.ckBookSheetViewShowTaxInclusivePricing.Properties.DisplayValueChecked = resources.GetString("ckBookSheetViewShowTaxInclusivePricing.Properties.DisplayValueChecked");
            this.ckBookSheetViewShowTaxInclusivePricing.Properties.DisplayValueGrayed = resources.GetString("ckBookSheetViewShowTaxInclusivePricing.Properties.DisplayValueGrayed");
            this.ckBookSheetViewShowTaxInclusivePricing.Properties.DisplayValueUnchecked = resources.GetString("ckBookSheetViewShowTaxInclusivePricing.Properties.DisplayValueUnchecked");
            this.ckBookSheetViewShowTaxInclusivePricing.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBookSheetViewShowTaxInclusivePricing.Properties.GlyphVerticalAlignment")));
            this.ckBookSheetViewShowTaxInclusivePricing.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkPostalCodeReq, "chkPostalCodeReq");
            this.chkPostalCodeReq.MenuManager = this.barManager1;
            this.chkPostalCodeReq.Name = "chkPostalCodeReq";
            this.chkPostalCodeReq.Properties.Caption = resources.GetString("chkPostalCodeReq.Properties.Caption");
            this.chkPostalCodeReq.Properties.DisplayValueChecked = resources.GetString("chkPostalCodeReq.Properties.DisplayValueChecked");
            this.chkPostalCodeReq.Properties.DisplayValueGrayed = resources.GetString("chkPostalCodeReq.Properties.DisplayValueGrayed");
            this.chkPostalCodeReq.Properties.DisplayValueUnchecked = resources.GetString("chkPostalCodeReq.Properties.DisplayValueUnchecked");
            this.chkPostalCodeReq.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkPostalCodeReq.Properties.GlyphVerticalAlignment")));
            this.chkPostalCodeReq.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkPrvionceReq, "chkPrvionceReq");
            this.chkPrvionceReq.MenuManager = this.barManager1;
            this.chkPrvionceReq.Name = "chkPrvionceReq";
            this.chkPrvionceReq.Properties.Caption = resources.GetString("chkPrvionceReq.Properties.Caption");
            this.chkPrvionceReq.Properties.DisplayValueChecked = resources.GetString("chkPrvionceReq.Properties.DisplayValueChecked");
            this.chkPrvionceReq.Properties.DisplayValueGrayed = resources.GetString("chkPrvionceReq.Properties.DisplayValueGrayed");
            this.chkPrvionceReq.Properties.DisplayValueUnchecked = resources.GetString("chkPrvionceReq.Properties.DisplayValueUnchecked");
            this.chkPrvionceReq.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkPrvionceReq.Properties.GlyphVerticalAlignment")));
            this.chkPrvionceReq.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkGiftReceipt, "chkGiftReceipt");
            this.chkGiftReceipt.MenuManager = this.barManager1;
            this.chkGiftReceipt.Name = "chkGiftReceipt";
            this.chkGiftReceipt.Properties.Caption = resources.GetString("chkGiftReceipt.Properties.Caption");
            this.chkGiftReceipt.Properties.DisplayValueChecked = resources.GetString("chkGiftReceipt.Properties.DisplayValueChecked");
            this.chkGiftReceipt.Properties.DisplayValueGrayed = resources.GetString("chkGiftReceipt.Properties.DisplayValueGrayed");
            this.chkGiftReceipt.Properties.DisplayValueUnchecked = resources.GetString("chkGiftReceipt.Properties.DisplayValueUnchecked");
            this.chkGiftReceipt.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkGiftReceipt.Properties.GlyphVerticalAlignment")));
            this.chkGiftReceipt.StyleController = this.layoutControl1;
            resources.ApplyResources(this.ckEnablePaywareTerminals, "ckEnablePaywareTerminals");
            this.ckEnablePaywareTerminals.MenuManager = this.barManager1;
            this.ckEnablePaywareTerminals.Name = "ckEnablePaywareTerminals";
            this.ckEnablePaywareTerminals.Properties.Caption = resources.GetString("ckEnablePaywareTerminals.Properties.Caption");
            this.ckEnablePaywareTerminals.Properties.DisplayValueChecked = resources.GetString("ckEnablePaywareTerminals.Properties.DisplayValueChecked");
            this.ckEnablePaywareTerminals.Properties.DisplayValueGrayed = resources.GetString("ckEnablePaywareTerminals.Properties.DisplayValueGrayed");
            this.ckEnablePaywareTerminals.Properties.DisplayValueUnchecked = resources.GetString("ckEnablePaywareTerminals.Properties.DisplayValueUnchecked");
            this.ckEnablePaywareTerminals.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckEnablePaywareTerminals.Properties.GlyphVerticalAlignment")));
            this.ckEnablePaywareTerminals.StyleController = this.layoutControl1;
            resources.ApplyResources(this.ckEnablePaywareInterface, "ckEnablePaywareInterface");
            this.ckEnablePaywareInterface.MenuManager = this.barManager1;
            this.ckEnablePaywareInterface.Name = "ckEnablePaywareInterface";
            this.ckEnablePaywareInterface.Properties.Caption = resources.GetString("ckEnablePaywareInterface.Properties.Caption");
            this.ckEnablePaywareInterface.Properties.DisplayValueChecked = resources.GetString("ckEnablePaywareInterface.Properties.DisplayValueChecked");
            this.ckEnablePaywareInterface.Properties.DisplayValueGrayed = resources.GetString("ckEnablePaywareInterface.Properties.DisplayValueGrayed");
            this.ckEnablePaywareInterface.Properties.DisplayValueUnchecked = resources.GetString("ckEnablePaywareInterface.Properties.DisplayValueUnchecked");
            this.ckEnablePaywareInterface.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckEnablePaywareInterface.Properties.GlyphVerticalAlignment")));
            this.ckEnablePaywareInterface.StyleController = this.layoutControl1;
            resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
            this.cmbLanguage.MenuManager = this.barManager1;
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cmbLanguage.Properties.Buttons"))))});
            this.cmbLanguage.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("cmbLanguage.Properties.GlyphAlignment")));
            this.cmbLanguage.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items"), resources.GetString("cmbLanguage.Properties.Items1"), ((int)(resources.GetObject("cmbLanguage.Properties.Items2")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items3"), resources.GetString("cmbLanguage.Properties.Items4"), ((int)(resources.GetObject("cmbLanguage.Properties.Items5")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items6"), resources.GetString("cmbLanguage.Properties.Items7"), ((int)(resources.GetObject("cmbLanguage.Properties.Items8")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items9"), resources.GetString("cmbLanguage.Properties.Items10"), ((int)(resources.GetObject("cmbLanguage.Properties.Items11")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items12"), resources.GetString("cmbLanguage.Properties.Items13"), ((int)(resources.GetObject("cmbLanguage.Properties.Items14")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items15"), resources.GetString("cmbLanguage.Properties.Items16"), ((int)(resources.GetObject("cmbLanguage.Properties.Items17")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items18"), resources.GetString("cmbLanguage.Properties.Items19"), ((int)(resources.GetObject("cmbLanguage.Properties.Items20")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items21"), resources.GetString("cmbLanguage.Properties.Items22"), ((int)(resources.GetObject("cmbLanguage.Properties.Items23")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items24"), resources.GetString("cmbLanguage.Properties.Items25"), ((int)(resources.GetObject("cmbLanguage.Properties.Items26")))),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem(resources.GetString("cmbLanguage.Properties.Items27"), resources.GetString("cmbLanguage.Properties.Items28"), ((int)(resources.GetObject("cmbLanguage.Properties.Items29"))))});
            this.cmbLanguage.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.cmbLanguage.StyleController = this.layoutControl1;
            this.cmbLanguage.SelectedValueChanged += new System.EventHandler(this.cmbLanguage_SelectedValueChanged);
            resources.ApplyResources(this.chkClientId, "chkClientId");
            this.chkClientId.MenuManager = this.barManager1;
            this.chkClientId.Name = "chkClientId";
            this.chkClientId.Properties.Caption = resources.GetString("chkClientId.Properties.Caption");
            this.chkClientId.Properties.DisplayValueChecked = resources.GetString("chkClientId.Properties.DisplayValueChecked");
            this.chkClientId.Properties.DisplayValueGrayed = resources.GetString("chkClientId.Properties.DisplayValueGrayed");
            this.chkClientId.Properties.DisplayValueUnchecked = resources.GetString("chkClientId.Properties.DisplayValueUnchecked");
            this.chkClientId.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkClientId.Properties.GlyphVerticalAlignment")));
            this.chkClientId.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkEDI, "chkEDI");
            this.chkEDI.MenuManager = this.barManager1;
            this.chkEDI.Name = "chkEDI";
            this.chkEDI.Properties.Caption = resources.GetString("chkEDI.Properties.Caption");
            this.chkEDI.Properties.DisplayValueChecked = resources.GetString("chkEDI.Properties.DisplayValueChecked");
            this.chkEDI.Properties.DisplayValueGrayed = resources.GetString("chkEDI.Properties.DisplayValueGrayed");
            this.chkEDI.Properties.DisplayValueUnchecked = resources.GetString("chkEDI.Properties.DisplayValueUnchecked");
            this.chkEDI.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkEDI.Properties.GlyphVerticalAlignment")));
            this.chkEDI.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkFormat, "chkFormat");
            this.chkFormat.MenuManager = this.barManager1;
            this.chkFormat.Name = "chkFormat";
            this.chkFormat.Properties.Caption = resources.GetString("chkFormat.Properties.Caption");
            this.chkFormat.Properties.DisplayValueChecked = resources.GetString("chkFormat.Properties.DisplayValueChecked");
            this.chkFormat.Properties.DisplayValueGrayed = resources.GetString("chkFormat.Properties.DisplayValueGrayed");
            this.chkFormat.Properties.DisplayValueUnchecked = resources.GetString("chkFormat.Properties.DisplayValueUnchecked");
            this.chkFormat.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkFormat.Properties.GlyphVerticalAlignment")));
            this.chkFormat.StyleController = this.layoutControl1;
            resources.ApplyResources(this.txtLocationId, "txtLocationId");
            this.txtLocationId.MenuManager = this.barManager1;
            this.txtLocationId.Name = "txtLocationId";
            this.txtLocationId.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtLocationId.StyleController = this.layoutControl1;
            resources.ApplyResources(this.ckDUNSCheck, "ckDUNSCheck");
            this.ckDUNSCheck.MenuManager = this.barManager1;
            this.ckDUNSCheck.Name = "ckDUNSCheck";
            this.ckDUNSCheck.Properties.Caption = resources.GetString("ckDUNSCheck.Properties.Caption");
            this.ckDUNSCheck.Properties.DisplayValueChecked = resources.GetString("ckDUNSCheck.Properties.DisplayValueChecked");
            this.ckDUNSCheck.Properties.DisplayValueGrayed = resources.GetString("ckDUNSCheck.Properties.DisplayValueGrayed");
            this.ckDUNSCheck.Properties.DisplayValueUnchecked = resources.GetString("ckDUNSCheck.Properties.DisplayValueUnchecked");
            this.ckDUNSCheck.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckDUNSCheck.Properties.GlyphVerticalAlignment")));
            this.ckDUNSCheck.StyleController = this.layoutControl1;
            resources.ApplyResources(this.ckPaywareCreditOnly, "ckPaywareCreditOnly");
            this.ckPaywareCreditOnly.MenuManager = this.barManager1;
            this.ckPaywareCreditOnly.Name = "ckPaywareCreditOnly";
            this.ckPaywareCreditOnly.Properties.Caption = resources.GetString("ckPaywareCreditOnly.Properties.Caption");
            this.ckPaywareCreditOnly.Properties.DisplayValueChecked = resources.GetString("ckPaywareCreditOnly.Properties.DisplayValueChecked");
            this.ckPaywareCreditOnly.Properties.DisplayValueGrayed = resources.GetString("ckPaywareCreditOnly.Properties.DisplayValueGrayed");
            this.ckPaywareCreditOnly.Properties.DisplayValueUnchecked = resources.GetString("ckPaywareCreditOnly.Properties.DisplayValueUnchecked");
            this.ckPaywareCreditOnly.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckPaywareCreditOnly.Properties.GlyphVerticalAlignment")));
            this.ckPaywareCreditOnly.StyleController = this.layoutControl1;
            resources.ApplyResources(this.txtStorePhone, "txtStorePhone");
            this.txtStorePhone.MenuManager = this.barManager1;
            this.txtStorePhone.Name = "txtStorePhone";
            this.txtStorePhone.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtStorePhone.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtStorePhone.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtStorePhone.StyleController = this.layoutControl1;
            resources.ApplyResources(this.txtStoreCityStateZip, "txtStoreCityStateZip");
            this.txtStoreCityStateZip.MenuManager = this.barManager1;
            this.txtStoreCityStateZip.Name = "txtStoreCityStateZip";
            this.txtStoreCityStateZip.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtStoreCityStateZip.StyleController = this.layoutControl1;
            resources.ApplyResources(this.txtStoreAddress1, "txtStoreAddress1");
            this.txtStoreAddress1.MenuManager = this.barManager1;
            this.txtStoreAddress1.Name = "txtStoreAddress1";
            this.txtStoreAddress1.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtStoreAddress1.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkGiftCardAutoCreate, "chkGiftCardAutoCreate");
            this.chkGiftCardAutoCreate.MenuManager = this.barManager1;
            this.chkGiftCardAutoCreate.Name = "chkGiftCardAutoCreate";
            this.chkGiftCardAutoCreate.Properties.Caption = resources.GetString("chkGiftCardAutoCreate.Properties.Caption");
            this.chkGiftCardAutoCreate.Properties.DisplayValueChecked = resources.GetString("chkGiftCardAutoCreate.Properties.DisplayValueChecked");
            this.chkGiftCardAutoCreate.Properties.DisplayValueGrayed = resources.GetString("chkGiftCardAutoCreate.Properties.DisplayValueGrayed");
            this.chkGiftCardAutoCreate.Properties.DisplayValueUnchecked = resources.GetString("chkGiftCardAutoCreate.Properties.DisplayValueUnchecked");
            this.chkGiftCardAutoCreate.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkGiftCardAutoCreate.Properties.GlyphVerticalAlignment")));
            this.chkGiftCardAutoCreate.StyleController = this.layoutControl1;
            resources.ApplyResources(this.lkLogins, "lkLogins");
            this.lkLogins.MenuManager = this.barManager1;
            this.lkLogins.Name = "lkLogins";
            this.lkLogins.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkLogins.Properties.Buttons"))))});
            this.lkLogins.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLogins.Properties.Columns"), resources.GetString("lkLogins.Properties.Columns1"), ((int)(resources.GetObject("lkLogins.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLogins.Properties.Columns3"))), resources.GetString("lkLogins.Properties.Columns4"), ((bool)(resources.GetObject("lkLogins.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLogins.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLogins.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLogins.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLogins.Properties.Columns9"), resources.GetString("lkLogins.Properties.Columns10"), ((int)(resources.GetObject("lkLogins.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLogins.Properties.Columns12"))), resources.GetString("lkLogins.Properties.Columns13"), ((bool)(resources.GetObject("lkLogins.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLogins.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLogins.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLogins.Properties.Columns17"))))});
            this.lkLogins.Properties.DataSource = this.xpCollection1;
            this.lkLogins.Properties.DisplayMember = "name";
            this.lkLogins.Properties.NullText = resources.GetString("lkLogins.Properties.NullText");
            this.lkLogins.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.lkLogins.Properties.ValueMember = "id";
            this.lkLogins.StyleController = this.layoutControl1;
            this.xpCollection1.LoadingEnabled = false;
            resources.ApplyResources(this.chkLocationPopup, "chkLocationPopup");
            this.chkLocationPopup.MenuManager = this.barManager1;
            this.chkLocationPopup.Name = "chkLocationPopup";
            this.chkLocationPopup.Properties.Caption = resources.GetString("chkLocationPopup.Properties.Caption");
            this.chkLocationPopup.Properties.DisplayValueChecked = resources.GetString("chkLocationPopup.Properties.DisplayValueChecked");
            this.chkLocationPopup.Properties.DisplayValueGrayed = resources.GetString("chkLocationPopup.Properties.DisplayValueGrayed");
            this.chkLocationPopup.Properties.DisplayValueUnchecked = resources.GetString("chkLocationPopup.Properties.DisplayValueUnchecked");
            this.chkLocationPopup.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkLocationPopup.Properties.GlyphVerticalAlignment")));
            this.chkLocationPopup.StyleController = this.layoutControl1;
            resources.ApplyResources(this.txtStoreName, "txtStoreName");
            this.txtStoreName.MenuManager = this.barManager1;
            this.txtStoreName.Name = "txtStoreName";
            this.txtStoreName.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtStoreName.StyleController = this.layoutControl1;
            resources.ApplyResources(this.lkLocations, "lkLocations");
            this.lkLocations.MenuManager = this.barManager1;
            this.lkLocations.Name = "lkLocations";
            this.lkLocations.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lkLocations.Properties.Buttons"))))});
            this.lkLocations.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns"), resources.GetString("lkLocations.Properties.Columns1"), ((int)(resources.GetObject("lkLocations.Properties.Columns2"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns3"))), resources.GetString("lkLocations.Properties.Columns4"), ((bool)(resources.GetObject("lkLocations.Properties.Columns5"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns6"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns7"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns8")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns9"), resources.GetString("lkLocations.Properties.Columns10"), ((int)(resources.GetObject("lkLocations.Properties.Columns11"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns12"))), resources.GetString("lkLocations.Properties.Columns13"), ((bool)(resources.GetObject("lkLocations.Properties.Columns14"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns15"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns16"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns17")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns18"), resources.GetString("lkLocations.Properties.Columns19"), ((int)(resources.GetObject("lkLocations.Properties.Columns20"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns21"))), resources.GetString("lkLocations.Properties.Columns22"), ((bool)(resources.GetObject("lkLocations.Properties.Columns23"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns24"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns25"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns26")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns27"), resources.GetString("lkLocations.Properties.Columns28"), ((int)(resources.GetObject("lkLocations.Properties.Columns29"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns30"))), resources.GetString("lkLocations.Properties.Columns31"), ((bool)(resources.GetObject("lkLocations.Properties.Columns32"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns33"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns34"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns35")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns36"), resources.GetString("lkLocations.Properties.Columns37"), ((int)(resources.GetObject("lkLocations.Properties.Columns38"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns39"))), resources.GetString("lkLocations.Properties.Columns40"), ((bool)(resources.GetObject("lkLocations.Properties.Columns41"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns42"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns43"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns44")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns45"), resources.GetString("lkLocations.Properties.Columns46"), ((int)(resources.GetObject("lkLocations.Properties.Columns47"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns48"))), resources.GetString("lkLocations.Properties.Columns49"), ((bool)(resources.GetObject("lkLocations.Properties.Columns50"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns51"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns52"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns53")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns54"), resources.GetString("lkLocations.Properties.Columns55"), ((int)(resources.GetObject("lkLocations.Properties.Columns56"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns57"))), resources.GetString("lkLocations.Properties.Columns58"), ((bool)(resources.GetObject("lkLocations.Properties.Columns59"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns60"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns61"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns62")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns63"), resources.GetString("lkLocations.Properties.Columns64"), ((int)(resources.GetObject("lkLocations.Properties.Columns65"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns66"))), resources.GetString("lkLocations.Properties.Columns67"), ((bool)(resources.GetObject("lkLocations.Properties.Columns68"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns69"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns70"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns71")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns72"), resources.GetString("lkLocations.Properties.Columns73"), ((int)(resources.GetObject("lkLocations.Properties.Columns74"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns75"))), resources.GetString("lkLocations.Properties.Columns76"), ((bool)(resources.GetObject("lkLocations.Properties.Columns77"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns78"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns79"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns80")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns81"), resources.GetString("lkLocations.Properties.Columns82"), ((int)(resources.GetObject("lkLocations.Properties.Columns83"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns84"))), resources.GetString("lkLocations.Properties.Columns85"), ((bool)(resources.GetObject("lkLocations.Properties.Columns86"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns87"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns88"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns89")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns90"), resources.GetString("lkLocations.Properties.Columns91"), ((int)(resources.GetObject("lkLocations.Properties.Columns92"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns93"))), resources.GetString("lkLocations.Properties.Columns94"), ((bool)(resources.GetObject("lkLocations.Properties.Columns95"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns96"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns97"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns98")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns99"), resources.GetString("lkLocations.Properties.Columns100"), ((int)(resources.GetObject("lkLocations.Properties.Columns101"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns102"))), resources.GetString("lkLocations.Properties.Columns103"), ((bool)(resources.GetObject("lkLocations.Properties.Columns104"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns105"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns106"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns107")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns108"), resources.GetString("lkLocations.Properties.Columns109"), ((int)(resources.GetObject("lkLocations.Properties.Columns110"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns111"))), resources.GetString("lkLocations.Properties.Columns112"), ((bool)(resources.GetObject("lkLocations.Properties.Columns113"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns114"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns115"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns116")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns117"), resources.GetString("lkLocations.Properties.Columns118"), ((int)(resources.GetObject("lkLocations.Properties.Columns119"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns120"))), resources.GetString("lkLocations.Properties.Columns121"), ((bool)(resources.GetObject("lkLocations.Properties.Columns122"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns123"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns124"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns125")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns126"), resources.GetString("lkLocations.Properties.Columns127"), ((int)(resources.GetObject("lkLocations.Properties.Columns128"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns129"))), resources.GetString("lkLocations.Properties.Columns130"), ((bool)(resources.GetObject("lkLocations.Properties.Columns131"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns132"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns133"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns134")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns135"), resources.GetString("lkLocations.Properties.Columns136"), ((int)(resources.GetObject("lkLocations.Properties.Columns137"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns138"))), resources.GetString("lkLocations.Properties.Columns139"), ((bool)(resources.GetObject("lkLocations.Properties.Columns140"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns141"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns142"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns143")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns144"), resources.GetString("lkLocations.Properties.Columns145"), ((int)(resources.GetObject("lkLocations.Properties.Columns146"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns147"))), resources.GetString("lkLocations.Properties.Columns148"), ((bool)(resources.GetObject("lkLocations.Properties.Columns149"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns150"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns151"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns152")))),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lkLocations.Properties.Columns153"), resources.GetString("lkLocations.Properties.Columns154"), ((int)(resources.GetObject("lkLocations.Properties.Columns155"))), ((DevExpress.Utils.FormatType)(resources.GetObject("lkLocations.Properties.Columns156"))), resources.GetString("lkLocations.Properties.Columns157"), ((bool)(resources.GetObject("lkLocations.Properties.Columns158"))), ((DevExpress.Utils.HorzAlignment)(resources.GetObject("lkLocations.Properties.Columns159"))), ((DevExpress.Data.ColumnSortOrder)(resources.GetObject("lkLocations.Properties.Columns160"))), ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("lkLocations.Properties.Columns161"))))});
            this.lkLocations.Properties.DisplayMember = "description";
            this.lkLocations.Properties.NullText = resources.GetString("lkLocations.Properties.NullText");
            this.lkLocations.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.lkLocations.Properties.ValueMember = "id";
            this.lkLocations.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkDisableAutoLogout, "chkDisableAutoLogout");
            this.chkDisableAutoLogout.MenuManager = this.barManager1;
            this.chkDisableAutoLogout.Name = "chkDisableAutoLogout";
            this.chkDisableAutoLogout.Properties.Caption = resources.GetString("chkDisableAutoLogout.Properties.Caption");
            this.chkDisableAutoLogout.Properties.DisplayValueChecked = resources.GetString("chkDisableAutoLogout.Properties.DisplayValueChecked");
            this.chkDisableAutoLogout.Properties.DisplayValueGrayed = resources.GetString("chkDisableAutoLogout.Properties.DisplayValueGrayed");
            this.chkDisableAutoLogout.Properties.DisplayValueUnchecked = resources.GetString("chkDisableAutoLogout.Properties.DisplayValueUnchecked");
            this.chkDisableAutoLogout.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkDisableAutoLogout.Properties.GlyphVerticalAlignment")));
            this.chkDisableAutoLogout.StyleController = this.layoutControl1;
            resources.ApplyResources(this.spinWarningTime, "spinWarningTime");
            this.spinWarningTime.Name = "spinWarningTime";
            this.spinWarningTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinWarningTime.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.spinWarningTime.StyleController = this.layoutControl1;
            resources.ApplyResources(this.spinMaxTime, "spinMaxTime");
            this.spinMaxTime.Name = "spinMaxTime";
            this.spinMaxTime.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMaxTime.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.spinMaxTime.StyleController = this.layoutControl1;
            resources.ApplyResources(this.chkAutoLogout, "chkAutoLogout");
            this.chkAutoLogout.Name = "chkAutoLogout";
            this.chkAutoLogout.Properties.Caption = resources.GetString("chkAutoLogout.Properties.Caption");
            this.chkAutoLogout.Properties.DisplayValueChecked = resources.GetString("chkAutoLogout.Properties.DisplayValueChecked");
            this.chkAutoLogout.Properties.DisplayValueGrayed = resources.GetString("chkAutoLogout.Properties.DisplayValueGrayed");
            this.chkAutoLogout.Properties.DisplayValueUnchecked = resources.GetString("chkAutoLogout.Properties.DisplayValueUnchecked");
            this.chkAutoLogout.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("chkAutoLogout.Properties.GlyphVerticalAlignment")));
            this.chkAutoLogout.StyleController = this.layoutControl1;
            resources.ApplyResources(this.txtPassword3, "txtPassword3");
            this.txtPassword3.Name = "txtPassword3";
            this.txtPassword3.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtPassword3.StyleController = this.layoutControl1;
            resources.ApplyResources(this.txtUsername3, "txtUsername3");
            this.txtUsername3.Name = "txtUsername3";
            this.txtUsername3.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtUsername3.StyleController = this.layoutControl1;
            resources.ApplyResources(this.txtUrl, "txtUrl");
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused)));
            this.txtUrl.StyleController = this.layoutControl1;
            resources.ApplyResources(this.btnAddiPadPrinter, "btnAddiPadPrinter");
            this.btnAddiPadPrinter.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Add_24;
            this.btnAddiPadPrinter.Name = "btnAddiPadPrinter";
            this.btnAddiPadPrinter.StyleController = this.layoutControl1;
            this.btnAddiPadPrinter.Click += new System.EventHandler(this.btnAddiPadPrinter_Click);
            resources.ApplyResources(this.btnDeleteiPadPrinter, "btnDeleteiPadPrinter");
            this.btnDeleteiPadPrinter.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.remove_1;
            this.btnDeleteiPadPrinter.Name = "btnDeleteiPadPrinter";
            this.btnDeleteiPadPrinter.StyleController = this.layoutControl1;
            this.btnDeleteiPadPrinter.Click += new System.EventHandler(this.btnDeleteiPadPrinter_Click);
            resources.ApplyResources(this.gcPrinters, "gcPrinters");
            // 
            // gcPrinters.EmbeddedNavigator
            // 
            this.gcPrinters.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcPrinters.EmbeddedNavigator.AccessibleDescription");
            this.gcPrinters.EmbeddedNavigator.AccessibleName = resources.GetString("gcPrinters.EmbeddedNavigator.AccessibleName");
            this.gcPrinters.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcPrinters.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcPrinters.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcPrinters.EmbeddedNavigator.Anchor")));
            this.gcPrinters.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcPrinters.EmbeddedNavigator.BackgroundImage")));
            this.gcPrinters.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcPrinters.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcPrinters.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcPrinters.EmbeddedNavigator.ImeMode")));
            this.gcPrinters.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcPrinters.EmbeddedNavigator.MaximumSize")));
            this.gcPrinters.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcPrinters.EmbeddedNavigator.TextLocation")));
            this.gcPrinters.EmbeddedNavigator.ToolTip = resources.GetString("gcPrinters.EmbeddedNavigator.ToolTip");
            this.gcPrinters.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcPrinters.EmbeddedNavigator.ToolTipIconType")));
            this.gcPrinters.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcPrinters.EmbeddedNavigator.ToolTipTitle");
            this.gcPrinters.MainView = this.gvPrinters;
            this.gcPrinters.Name = "gcPrinters";
            this.gcPrinters.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.lookupPrinters});
            this.gcPrinters.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPrinters});
            resources.ApplyResources(this.gvPrinters, "gvPrinters");
            this.gvPrinters.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.colipad,
            this.colwindowsPrinterName});
            this.gvPrinters.GridControl = this.gcPrinters;
            this.gvPrinters.Name = "gvPrinters";
            this.gvPrinters.OptionsView.ShowGroupPanel = false;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            resources.ApplyResources(this.colipad, "colipad");
            this.colipad.FieldName = "descrip";
            this.colipad.Name = "colipad";
            this.colipad.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            resources.ApplyResources(this.colwindowsPrinterName, "colwindowsPrinterName");
            this.colwindowsPrinterName.ColumnEdit = this.lookupPrinters;
            this.colwindowsPrinterName.FieldName = "windowsPrinterName";
            this.colwindowsPrinterName.Name = "colwindowsPrinterName";
            this.colwindowsPrinterName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            resources.ApplyResources(this.lookupPrinters, "lookupPrinters");
            this.lookupPrinters.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lookupPrinters.Buttons"))))});
            this.lookupPrinters.DisplayMember = "windowsPrinterName";
            this.lookupPrinters.Name = "lookupPrinters";
            this.lookupPrinters.ValueMember = "windowsPrinterName";
            resources.ApplyResources(this.gcTerminals, "gcTerminals");
            // 
            // gcTerminals.EmbeddedNavigator
            // 
            this.gcTerminals.EmbeddedNavigator.AccessibleDescription = resources.GetString("gcTerminals.EmbeddedNavigator.AccessibleDescription");
            this.gcTerminals.EmbeddedNavigator.AccessibleName = resources.GetString("gcTerminals.EmbeddedNavigator.AccessibleName");
            this.gcTerminals.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gcTerminals.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gcTerminals.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gcTerminals.EmbeddedNavigator.Anchor")));
            this.gcTerminals.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gcTerminals.EmbeddedNavigator.BackgroundImage")));
            this.gcTerminals.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gcTerminals.EmbeddedNavigator.BackgroundImageLayout")));
            this.gcTerminals.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gcTerminals.EmbeddedNavigator.ImeMode")));
            this.gcTerminals.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gcTerminals.EmbeddedNavigator.MaximumSize")));
            this.gcTerminals.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gcTerminals.EmbeddedNavigator.TextLocation")));
            this.gcTerminals.EmbeddedNavigator.ToolTip = resources.GetString("gcTerminals.EmbeddedNavigator.ToolTip");
            this.gcTerminals.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gcTerminals.EmbeddedNavigator.ToolTipIconType")));
            this.gcTerminals.EmbeddedNavigator.ToolTipTitle = resources.GetString("gcTerminals.EmbeddedNavigator.ToolTipTitle");
            this.gcTerminals.MainView = this.gvTerminals;
            this.gcTerminals.Name = "gcTerminals";
            this.gcTerminals.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemTextEdit2,
            this.repositoryItemCheckEdit1,
            this.repositoryItemTextEdit3,
            this.repositoryItemLookUpEdit1});
            this.gcTerminals.UseEmbeddedNavigator = true;
            this.gcTerminals.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvTerminals});
            resources.ApplyResources(this.gvTerminals, "gvTerminals");
            this.gvTerminals.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colcode,
            this.colname,
            this.colipAddress,
            this.colport,
            this.colScreenDelay,
            this.colScreens,
            this.colAcceptDebit,
            this.gcTerminalType});
            this.gvTerminals.GridControl = this.gcTerminals;
            this.gvTerminals.Name = "gvTerminals";
            this.gvTerminals.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            resources.ApplyResources(this.colcode, "colcode");
            this.colcode.FieldName = "code";
            this.colcode.Name = "colcode";
            this.colcode.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            resources.ApplyResources(this.colname, "colname");
            this.colname.FieldName = "name";
            this.colname.Name = "colname";
            this.colname.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            resources.ApplyResources(this.colipAddress, "colipAddress");
            this.colipAddress.FieldName = "ipAddress";
            this.colipAddress.Name = "colipAddress";
            this.colipAddress.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            resources.ApplyResources(this.colport, "colport");
            this.colport.ColumnEdit = this.repositoryItemTextEdit3;
            this.colport.FieldName = "port";
            this.colport.Name = "colport";
            this.colport.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            resources.ApplyResources(this.repositoryItemTextEdit3, "repositoryItemTextEdit3");
            this.repositoryItemTextEdit3.DisplayFormat.FormatString = "d0";
            this.repositoryItemTextEdit3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.repositoryItemTextEdit3.EditFormat.FormatString = "d0";
        }
    }
}
