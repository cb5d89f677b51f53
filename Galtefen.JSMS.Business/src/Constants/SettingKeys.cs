/*
 * Holds the string keys under which the program's settings are stored and looked up, plus three
 * integer codes for one setting's value. Nothing here runs logic: callers hand a field's string to
 * the settings store, so the string is what identifies a setting and the field name is only a
 * handle for it. Keys from the start of the class through the Inventory Orders groups are const.
 * The rest are plain static fields, which are set in textual order when the type is first
 * initialized. The last block assigns earlier static fields to new names, so that two fiscal
 * interfaces in each of two countries read and write one stored value.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Constants
{
    /// <summary>
    /// Defines all the known system settings by their keys.
    /// </summary>
    public class SettingKeys
    {
        #region Setting Group: General
        /// <summary>
        /// The fields in this part are const. The compiler copies a const value into every assembly
        /// that uses it, so changing one here takes effect only after those assemblies are rebuilt.
        /// </summary>
        public const string skLanguage = "system.language";
        /// <summary>
        /// Most store-wide keys begin with "system." and then a name in the mixed case shown. The
        /// card-interface keys a few lines down begin with "cci." or "station." instead, so a
        /// search for "system." will not find every key in this group.
        /// </summary>
        public const string skUseUSDForCurrency = "system.useUSDForCurrency";
        /// <summary>
        /// The segment after "system." begins with a capital letter here, while the keys around it
        /// begin in lower case. Copy the whole string exactly when reading or writing this setting.
        /// </summary>
        public const string skUseWebImportingTaxProvider = "system.UseWebImportingTaxProvider";
        /// <summary>
        /// Feature toggles use more than one prefix. This key and skFeatureEcom use
        /// "system.feature.", while the inter-store transfer flag on the next line uses
        /// "system.featureflags.". Match each toggle by its own full string, not by a shared
        /// prefix.
        /// </summary>
        public const string skFeatureNewInvoiceDetailScreen = "system.feature.newinvoicedetailscreen";
        public const string skFeatureFlagInterStoreTransfersScreen = "system.featureflags.interstoretransfersscreen";
        public const string skFeatureEcom = "system.feature.ecom";
        public const string skFeatureNewManagementTab = "system.freatureflags.newmanagementtab";
        /// <summary>
        /// This skin key, "system.skin.name", is separate from skSkinStyle
        /// ("system.styles.stylename") in the Appearance group. The two names point at two
        /// different stored values.
        /// </summary>
        public const string skSystemSkinName = "system.skin.name";
        /// <summary>
        /// "system.taxrate" is its own stored key. skTaxPercentage ("system.tax.percent") and the
        /// "system.taxcalculation." keys further down are separate settings, and none of them is
        /// derived from this one.
        /// </summary>
        public const string skSystemTaxRate = "system.taxrate";
        /// <summary>
        /// The four card-interface keys build on this base string. ".enabled" and
        /// ".terminalsEnabled" are appended to it, and the default-terminal key wraps it as
        /// "station." + base + ".defaultTerminal". If the base string changes, each related key has
        /// to be changed by hand, because each is written out in full.
        /// </summary>
        public const string skCCPayWareInterface = "cci.paywareInterface";
        /// <summary>
        /// This is the only key in the card-interface run that starts with "station.". It extends
        /// the base "cci.paywareInterface" string on both sides rather than reusing the constant.
        /// </summary>
        public const string skCPayWareTerminal = "station.cci.paywareInterface.defaultTerminal";
        /// <summary>
        /// The camel-case "Interface" segment is kept inside both this key and
        /// skCCPayWareInterfaceTerminalsEnabled on the next line.
        /// </summary>
        public const string skCCPayWareInterfaceEnabled = "cci.paywareInterface.enabled";
        public const string skCCPayWareInterfaceTerminalsEnabled = "cci.paywareInterface.terminalsEnabled";
        /// <summary>
        /// This key and the next share the "iPad.printers" prefix, and the longer key adds
        /// ".associated".
        /// </summary>
        public const string skiPadPrinters = "iPad.printers";
        public const string skiPadPrinterAssociation = "iPad.printers.associated";
        /// <summary>
        /// The three logout keys share "system.logout.": "maxtimeout", "resumetime" and "auto". The
        /// class records no unit or value range for the two time keys; that is up to the code that
        /// reads them.
        /// </summary>
        public const string skTimeOutTime = "system.logout.maxtimeout";
        public const string skResumeTime = "system.logout.resumetime";
        /// <summary>
        /// skStationUseAutologout, a few lines below, is a separate key under "station.autologout."
        /// and does not share this "system.logout." prefix.
        /// </summary>
        public const string skUseAutoLogout = "system.logout.auto";
        public const string skFTPLocationId = "system.locationId";
        /// <summary>
        /// The "station." keys below cover the default receipt printer, the default checklist
        /// printer and the auto-login user and password. None of them is paired with a "system."
        /// key of the same name in this class.
        /// </summary>
        public const string skStationDefaultReceiptPrinter = "station.defaultreceiptprinter";
        public const string skStationDefaultChecklistPrinter = "station.defaultchecklistprinter";
        /// <summary>
        /// The auto-login user and password keys differ only in their last segment, under
        /// "station.autologin.".
        /// </summary>
        public const string skStationAutoLoginUser = "station.autologin.user";
        public const string skStationAutoLoginPassword = "station.autologin.password";
        /// <summary>
        /// The key ends in "disable" while the field says "UseAutologout". Read the stored value
        /// with the key's meaning.
        /// </summary>
        public const string skStationUseAutologout = "station.autologout.disable";

        #region SMTP Settings Group
        /// <summary>
        /// All six mail settings share "system.smtp.server.", including the BCC address, which is
        /// grouped under the server prefix like the connection fields.
        /// </summary>
        public const string skSystemSMTPServerAddress = "system.smtp.server.address";
        public const string skSystemSMTPServerPort = "system.smtp.server.port";
        public const string skSystemSMTPServerUser = "system.smtp.server.user";
        public const string skSystemSMTPServerPassword = "system.smtp.server.password";
        /// <summary>
        /// The SSL key is a separate setting from the port key. The class does not tie a port
        /// number to either SSL value.
        /// </summary>
        public const string skSystemSMTPServerSSL = "system.smtp.server.ssl";
        public const string skSystemSMTPBCCEmail = "system.smtp.server.bcc";
        #endregion
        #region Back Up Settings Group
        /// <summary>
        /// The backup keys come in pairs. The full and incremental backups each have an "...at" key
        /// and an "...every" key, while the transaction-log backup has only an "...every" key.
        /// </summary>
        public const string skSystemBackupFullBackupAt = "system.backup.fullbackupat";
        public const string skSystemBackupFullBackupEvery = "system.backup.fullbackupevery";
        public const string skSystemBackupIncrementalEvery = "system.backup.incrementalevery";
        /// <summary>
        /// The incremental pair is declared in the order "every" then "at", the reverse of the
        /// full-backup pair above. Declaration order has no effect on const values.
        /// </summary>
        public const string skSystemBackupIncrementalAt = "system.backup.incrementalat";
        public const string skSystemBackupTransactionLogEvery = "system.backup.transactionlogevery";
        /// <summary>
        /// The folder, retention and zip keys apply to the backup group as a whole and are not
        /// split by backup kind.
        /// </summary>
        public const string skSystemBackupFolder = "system.backup.folder";
        public const string skSystemBackupDaysToKeep = "system.backup.daystokeep";
        public const string skSystemBackupZipFiles = "system.backup.zipfiles";
        #endregion
        /// <summary>
        /// The two "system.server." keys sit outside the SMTP and Backup sub-regions but still
        /// inside the General region.
        /// </summary>
        public const string skSystemServerForPayments = "system.server.forpayments";
        public const string skSystemServerURL = "system.server.url";
        #endregion
        #region Setting Group: Invoice Print Receipt        
        /// <summary>
        /// The receipt header and footer keys share "system.invoicereceipt.". The address, phone
        /// and terms keys are named by meaning, while the three free-text lines are numbered 1 to 3
        /// and the image key closes the group.
        /// </summary>
        public const string skInvoiceReceiptAdd1 = "system.invoicereceipt.add1";
        public const string skInvoiceReceiptAdd2 = "system.invoicereceipt.add2";
        public const string skInvoiceReceiptPhone = "system.invoicereceipt.phone";
        public const string skInvoiceReceiptTerms = "system.invoicereceipt.terms";
        /// <summary>
        /// The line keys are numbered from 1 with no line0. Adding a fourth line means adding a key
        /// "system.invoicereceipt.line4" and a matching field.
        /// </summary>
        public const string skInvoiceReceiptLine1 = "system.invoicereceipt.line1";
        public const string skInvoiceReceiptLine2 = "system.invoicereceipt.line2";
        public const string skInvoiceReceiptLine3 = "system.invoicereceipt.line3";
        public const string skInvoiceReceiptImage = "system.invoicereceipt.image";
        #endregion

        #region Setting Group: Invoices Settings
        #region Setting Group: SALES        
        /// <summary>
        /// This key has no "invoice." segment. It starts with "system.invoicetypereturn..." rather
        /// than the "system.invoice." prefix used by the other keys in this group.
        /// </summary>
        public const string skInvoiceInvoiceTypeReturnDoesntAppearInSalesByEmployee = "system.invoicetypereturndoesntappearinsalesbyemployee";
        /// <summary>
        /// The remaining Sales keys use "system.invoice." followed by a single lower-case word.
        /// </summary>
        public const string skInvoicePreselectMustBePaidFull = "system.invoice.preselect.mustbepaidfull";
        public const string skInvoiceAllowNontaxableCustomLineItems = "system.invoice.allownontaxablecustomlineitems";
        public const string skInvoiceShowTaxableColumnInInvoiceDetailList = "system.invoice.showtaxablecolumnininvoicedetaillist";
        public const string skInvoiceNoReturnsOnSales = "system.invoice.noreturnsonsales";
        public const string skInvoiceCustomLineItems = "system.invoice.customlineitems";
        public const string skInvoiceShowReferenceNumber = "system.invoice.showreferencenumber";
        public const string skInvoiceShowVoucherPrinting = "system.invoice.showvoucherprinting"; 
        /// <summary>
        /// The reference-currency flag and the currency code are read as a pair under
        /// "system.invoice.". The code key holds the value that goes with the flag.
        /// </summary>
        public const string skInvoiceUseReferenceCurrency = "system.invoice.usereferencecurrency";
        public const string skInvoiceReferenceCurrencyCode = "system.invoice.referencecurrencycode";
        public const string skInvoiceMustHasCostumer = "system.invoice.musthascostumer";
        public const string skInvoiceAutoCuotasChecked = "system.invoice.autocuotaschecked";
        /// <summary>
        /// These three keys split their final part across extra dots ("read.only", "add.layaway",
        /// "show.layaway"), unlike the single-word segments around them.
        /// </summary>
        public const string skSetInvoiceReadOnly = "system.invoice.read.only";
        public const string skSetAllowAddLayaway = "system.invoice.add.layaway";
        public const string skSetShowLayaway = "system.invoice.show.layaway";
        public const string skAddValitationInvoiceNumberRO = "system.ro.add.valitation.invoicenumber.ro";
        #region Custom Invoice Fields
        /// <summary>
        /// Each of the three custom invoice fields has a Name, Visible and Required key, and each
        /// key keeps its capital letters ("customField1Name"). The Name and Visible keys are
        /// numbered in step with their fields.
        /// </summary>
        public const string skInvoiceCustomField1Name = "system.invoice.customField1Name";
        public const string skInvoiceCustomField2Name = "system.invoice.customField2Name";
        public const string skInvoiceCustomField3Name = "system.invoice.customField3Name";
        /// <summary>
        /// The Visible keys follow the same pattern as the Name keys, with only the digit changing.
        /// </summary>
        public const string skInvoiceCustomField1Visible = "system.invoice.customField1Visible";
        public const string skInvoiceCustomField2Visible = "system.invoice.customField2Visible";
        public const string skInvoiceCustomField3Visible = "system.invoice.customField3Visible";
        public const string skInvoiceCustomField1Required = "system.invoice.customField1Required";
        /// <summary>
        /// The field names and the key strings pair up differently here than the numbering
        /// suggests. Read the string, not the field name, to know which stored key is used.
        /// </summary>
        public const string skInvoiceCustomField2Required = "system.invoice.customField3Required";
        public const string skInvoiceCustomField3Required = "system.invoice.customField2Required";
        #endregion
        #endregion
        #region Setting Group: Setting SALES GIFT CARD SETTINGS
        /// <summary>
        /// This group's keys also use "system.invoice." even though the region is about gift cards
        /// and payments. The region name is not part of any key.
        /// </summary>
        public const string skInvoiceDontShowPaymentProcessed = "system.invoice.dontshowpaymentprocessed";
        public const string skInvoiceDontAutoCloseWhenFulfilled = "system.invoice.dontautoclosewhenfulfilled";
        public const string skInvoiceShowFiscalGenViewWhenFulfilled = "system.invoice.showfiscalgenviewwhenfulfilled";
        /// <summary>
        /// The gift card transaction-type flag is a separate key from the gift card payment method
        /// flag, skInvoiceAcceptPaymentMethodTypeGift.
        /// </summary>
        public const string skInvoiceGiftCardTransactionTypeEnabled = "system.invoice.giftcardtransactiontypeenabled";
        /// <summary>
        /// Two fiscal-view keys sit side by side. One ends in "whenfulfilled" and the other in
        /// "afterfinalpayment", so they are two stored switches, not one.
        /// </summary>
        public const string skInvoiceShowFiscalGenViewAfterFinalPayment = "system.invoice.showfiscalgenviewafterfinalpayment";
        public const string skInvoiceNewSalesAreLayawayType = "system.invoice.newsalesarelayawaytype";
        public const string skInvoiceReturnsDontCreditTax = "system.invoice.returnsdontcredittax";
        /// <summary>
        /// This is a companion to skInvoiceReturnsDontCreditTax and shares its key as a prefix,
        /// with ".afterdays" added.
        /// </summary>
        public const string skInvoiceReturnsDontCreditTaxAfterDays = "system.invoice.returnsdontcredittax.afterdays";

        #region Setting Group: Setting EDIT SALE
        /// <summary>
        /// The edit-sale keys under "system.invoice." cover rollback, preselect, void, voiding
        /// unfulfilled sales and edit.
        /// </summary>
        public const string skInvoiceAllowRollback = "system.invoice.allowrollback";
        public const string skInvoiceAllowPreselect = "system.invoice.allowpreselect";
        public const string skInvoiceAllowVoid = "system.invoice.allowvoid";
        public const string skInvoiceAllowVoidUnfulfilled = "system.invoice.allowvoidunfulfilled";
        /// <summary>
        /// The "ignore days past" keys for void and edit come before the plain allow flags. Each
        /// key stands alone, so declaration order does not matter.
        /// </summary>
        public const string skInvoiceIgnoreVoidDaysPast = "system.invoice.ignorevoiddayspast";
        public const string skInvoiceIgnoreEditDaysPast = "system.invoice.ignoreeditdayspast";
        public const string skInvoiceAllowEdit = "system.invoice.allowedit";
        /// <summary>
        /// Edit and void each have an enable flag, a day count and an "ignore days past" flag
        /// (lines 118-122). Keep the three in each family together when renaming.
        /// </summary>
        public const string skInvoiceAllowEditDays = "system.invoice.alloweditdays";
        /// <summary>
        /// The day-count keys end in "days", and their values are held in the store under these
        /// keys.
        /// </summary>
        public const string skInvoiceAllowVoidDays = "system.invoice.allowvoiddays";
        public const string skInvoiceAllowNegativeDiscounts = "system.invoice.allownegativediscounts";
        /// <summary>
        /// This key has no "Invoice" in the field name but is stored under "system.invoice.".
        /// </summary>
        public const string skDisableReceiptReprints = "system.invoice.disablereceiptreprints";
        #endregion
        #endregion
        #region Setting Group: Setting PAYMENT ACCEPTS
        /// <summary>
        /// The accepted payment methods are nine flags that share
        /// "system.invoice.acceptpaymentmethodtype." and differ only in the last segment: cash,
        /// check, debit, credit, gift, other, storecredit, externalvoucher and creditnote.
        /// </summary>
        public const string skInvoiceAcceptPaymentMethodTypeCash = "system.invoice.acceptpaymentmethodtype.cash";
        public const string skInvoiceAcceptPaymentMethodTypeCheck = "system.invoice.acceptpaymentmethodtype.check";
        public const string skInvoiceAcceptPaymentMethodTypeDebit = "system.invoice.acceptpaymentmethodtype.debit";
        public const string skInvoiceAcceptPaymentMethodTypeCredit = "system.invoice.acceptpaymentmethodtype.credit";
        public const string skInvoiceAcceptPaymentMethodTypeGift = "system.invoice.acceptpaymentmethodtype.gift";
        public const string skInvoiceAcceptPaymentMethodTypeOther = "system.invoice.acceptpaymentmethodtype.other";
        /// <summary>
        /// The multi-word method names are written without separators in the key ("storecredit",
        /// "externalvoucher", "creditnote"), while the field names use capitals.
        /// </summary>
        public const string skInvoiceAcceptPaymentMethodTypeStoreCredit = "system.invoice.acceptpaymentmethodtype.storecredit";
        public const string skInvoiceAcceptPaymentMethodTypeExternalVoucher = "system.invoice.acceptpaymentmethodtype.externalvoucher";
        public const string skInvoiceAcceptPaymentMethodTypeCreditNote = "system.invoice.acceptpaymentmethodtype.creditnote";
        #endregion
        #region Setting Group: Setting BOLIVIAN CONTROL CODES
        /// <summary>
        /// The Bolivia control-code keys share "system.invoice.bolivia.controlcodes.". The enabled
        /// flag and the emitter tax id keep their camel case ("emiterNit", "authorizationNumber")
        /// inside the stored string.
        /// </summary>
        public const string skInvoiceBoliviaControlCodesEnabled = "system.invoice.bolivia.controlcodes.enabled";
        public const string skInvoiceBoliviaControlCodesEmiterNit = "system.invoice.bolivia.controlcodes.emiterNit";
        public const string skInvoiceBoliviaControlCodesAuthorizationNumber = "system.invoice.bolivia.controlcodes.authorizationNumber";
        public const string skInvoiceBoliviaControlCodesKey = "system.invoice.bolivia.controlcodes.key";
        /// <summary>
        /// The invoice and credit-note control codes each have their own authorization number, key
        /// and limit date keys.
        /// </summary>
        public const string skInvoiceBoliviaControlCodesLimitDate = "system.invoice.bolivia.controlcodes.limitdate";
        /// <summary>
        /// The credit-note keys insert ".creditnote" after "controlcodes" and otherwise reuse the
        /// invoice key's last segment.
        /// </summary>
        public const string skInvoiceBoliviaControlCodesCreditNoteAuthorizationNumber = "system.invoice.bolivia.controlcodes.creditnote.authorizationNumber";
        public const string skInvoiceBoliviaControlCodesCreditNoteKey = "system.invoice.bolivia.controlcodes.creditnote.key";
        public const string skInvoiceBoliviaControlCodesCreditNoteLimitDate = "system.invoice.bolivia.controlcodes.creditnote.limitdate";
        #endregion
        #region Setting Group: EXTERNAL CREDIT CARD PROCESSING
        /// <summary>
        /// This key sits under "system.receipt" although it is grouped with the invoice settings.
        /// </summary>
        public const string skInvoiceRecieptsOnlyWhenFullyPaid = "system.receipt.recieptsonlywhenfullypaid";
        /// <summary>
        /// The external card keys come in require/show pairs for the transaction code and the
        /// authorization code. The two check-payment keys that follow require a check number and a
        /// bank name.
        /// </summary>
        public const string skInvoiceRequireTransactionCodeForExternalCreditCard = "system.invoice.requiretransactioncodeforexternalcreditcard";
        public const string skInvoiceRequireAuthorizationCodeForExternalCreditCard = "system.invoice.requireauthorizationcodeforexternalcreditcard";
        public const string skInvoiceShowTransactionCodeForExternalCreditCard = "system.invoice.showtransactioncodeforexternalcreditcard";
        public const string skInvoiceShowAuthorizationCodeForExternalCreditCard = "system.invoice.showauthorizationcodeforexternalcreditcard";
        /// <summary>
        /// The check-payment keys sit in the external-card region, but they are stored under
        /// "system.invoice." like their neighbours.
        /// </summary>
        public const string skInvoiceRequireCheckNumberForCheckPayments = "system.invoice.requirechecknumberforcheckpayments";
        public const string skInvoiceRequireBankNameForCheckPayments = "system.invoice.requirebanknameforcheckpayments";
        #endregion
        #endregion
        #region Setting Group: Receipt given out when invoice is fulfilled        
        /// <summary>
        /// The partial-receipt key starts the "system.receipt." group. Keys under that prefix also
        /// appear in the invoice groups above.
        /// </summary>
        public const string skSystemReceiptAllowPartial = "system.receipt.allowpartial";
        #region EMAIL RECEIPT
        /// <summary>
        /// The email receipt keys share "system.receipt.email." and cover allow, from, subject,
        /// body text and attachment file name.
        /// </summary>
        public const string skSystemReceiptEmailAllow = "system.receipt.email.allow";
        public const string skSystemReceiptEmailFrom = "system.receipt.email.from";
        public const string skSystemReceiptEmailSubject = "system.receipt.email.subject";
        public const string skSystemReceiptEmailText = "system.receipt.email.text";
        public const string skSystemReceiptEmailAttachmentFileName = "system.receipt.email.attachmentfilename";
        /// <summary>
        /// The "PRESELECT" suffix is in capitals inside the stored key.
        /// </summary>
        public const string skSystemReceiptEmailShippingNotification = "system.receipt.shippingnotification";
        public const string skSystemReceiptEmailPRESELECTShippingNotification = "system.receipt.shippingnotificationPRESELECT";
        /// <summary>
        /// The three notification keys live directly under "system.receipt." with no ".email."
        /// segment, though the field names say Email. The pickup key ends in "pickupnotification",
        /// not "shippingnotification".
        /// </summary>
        public const string skSystemReceiptEmailPICKUPShippingNotification = "system.receipt.pickupnotification";
        #endregion
        #region Printing Documents
        /// <summary>
        /// The value stored under this key is one of the integer codes declared in the auxiliary
        /// block below, not a free-form string.
        /// </summary>
        public const string skSystemReceiptPrintingMode = "system.receipt.printingmode";
        #endregion
        #endregion
        #region Setting Group: VERIFONE POIN
        /// <summary>
        /// The payment-terminal keys share the "system.verifonepoint." prefix. The enabled,
        /// allowauth and allowvoid flags are separate stored values.
        /// </summary>
        public const string skVerifonePointEnabled = "system.verifonepoint.enabled";
        public const string skVerifonePointAllowAuthorizations = "system.verifonepoint.allowauth";
        public const string skVerifonePointAllowVoid = "system.verifonepoint.allowvoid";
        /// <summary>
        /// The key says "noncreditpayments" where the field says NonTerminalPayments. The signature
        /// flag and the signature text key on the next line share that wording.
        /// </summary>
        public const string skVerifonePointCaptureSignatureForNonTerminalPayments = "system.verifonepoint.capturesignaturefornoncreditpayments";
        public const string skVerifonePointCaptureSignatureTextForNonTerminalPayments = "system.verifonepoint.capturesignaturetextfornoncreditpayments";
        #region PORTAL SETTINGS
        /// <summary>
        /// The four portal keys add ".portal." under the same prefix and hold client id, serial
        /// number, device key and URL.
        /// </summary>
        public const string skVerifonePointPortalClientId = "system.verifonepoint.portal.clientid";
        public const string skVerifonePointPortalSerialNumber = "system.verifonepoint.portal.serialnumber";
        public const string skVerifonePointPortalDeviceKey = "system.verifonepoint.portal.devicekey";
        public const string skVerifonePointPortalUrl = "system.verifonepoint.portal.url";
        #endregion
        #endregion

        #region AUXILIARY ENUM FOR
        /// <summary>
        /// These integers are the values stored under skSystemReceiptPrintingMode, not setting
        /// keys. Keep them distinct, and don't renumber them, because saved settings hold the
        /// numbers.
        /// </summary>
        public const int skSystemReceiptPrintingMode_Windows = 1;
        public const int skSystemReceiptPrintingMode_CharmServer = 2;
        public const int skSystemReceiptPrintingMode_CharmLocal = 3;
        #endregion
        #region Setting Group: Store Management
        #region Setting Group: Inventory Audit
        /// <summary>
        /// The inventory audit key nests three segments deep, ending in
        /// "wheninaudit.allowmobilesales".
        /// </summary>
        public const string skSystemInventoryAuditAllowMobileSales = "system.inventoryaudit.wheninaudit.allowmobilesales";
        #endregion
        #region Setting Group: Sales Population
        /// <summary>
        /// The two order-email keys use "system.email." and not the "system.receipt.email." prefix
        /// used by receipt mail.
        /// </summary>
        public const string skSystemEmailOrdersTo = "system.email.ordersto";
        public const string skSystemEmailOrderPrefix = "system.email.orderprefix";
        #endregion
        #endregion
        #region Setting Group: Appearance
        #region Setting Group: Station       
        /// <summary>
        /// This style key is separate from skSystemSkinName in the General group, so the two can
        /// hold different values.
        /// </summary>
        public const string skSkinStyle = "system.styles.stylename";
        #endregion
        #endregion
        #region Setting Group: Inventory and Catalog
        #region Setting Group: Copy Products
        /// <summary>
        /// These two product-list keys start with "inventory." rather than "system."; the rest of
        /// this group goes back to "system.".
        /// </summary>
        public const string skProductsActive = "inventory.products.showonlyactive";
        public const string skShowActiveOnDetailsForm = "inventory.productdetail.showactive";
        /// <summary>
        /// The website service keys share "system.website.", but the login key adds a "commision"
        /// segment rather than "service".
        /// </summary>
        public const string skSystemRepV3Enabled = "system.repv3.enabled";
        public const string skWebsiteWebserviceUrl = "system.website.service.url";
        public const string skWebServiceUserName = "system.website.service.username";
        /// <summary>
        /// The web service password is stored as an ordinary setting value under this key,
        /// alongside the user name key above.
        /// </summary>
        public const string skWebServicePassword = "system.website.service.password";
        public const string skWebLoginUserName = "system.website.commision.login";
        #endregion
        #endregion
        #region Setting Group: Inventory Orders
        #region Setting Group: Received Orders
        /// <summary>
        /// The receive-order keys share "system.inventoryorders.receiveorders." and cover invoice
        /// number rules, a mask flag and the mask itself, adjustments, uniqueness, read-only after
        /// posting and purchase-order closing.
        /// </summary>
        public const string skInventoryOrdersReceiveOrderRequireInvoiceNumber = "system.inventoryorders.receiveorders.requireinvoicenumber";
        /// <summary>
        /// The mask flag and the mask string are separate keys. The string key holds the mask, and
        /// this key holds whether it is used.
        /// </summary>
        public const string skInventoryOrdersReceiveOrderUseMaskForInvoiceNumber = "system.inventoryorders.receiveorders.usemaskforinvoicenumber";
        public const string skInventoryOrdersReceiveOrderInvoiceNumberMask = "system.inventoryorders.receiveorders.invoicenumbermask";
        public const string skInventoryOrdersReceiveOrderCreateAdjustments = "system.inventoryorders.receiveorders.createadjustments";
        public const string skInventoryOrdersReceiveOrderInvoiceNumberMustBeUniqueIfSet = "system.inventoryorders.receiveorders.invoicenumberuniquewhenset";
        public const string skInventoryOrdersReceiveOrderReadOnlyAfterPosted = "system.inventoryorders.receiveorders.readonlyafterposted";
        public const string skInventoryOrdersReceiveOrderClosePurchaseOrderUponReceipt = "system.inventoryorders.receiveorders.closepurchaseorderuponreceipt";
        #endregion
        #region Setting Group: Return To Vendor
        /// <summary>
        /// The return-to-vendor group mirrors the receive-order group for its invoice number, mask,
        /// uniqueness and read-only keys. It has no create-adjustments key and no
        /// close-purchase-order key.
        /// </summary>
        public const string skInventoryOrdersReturnToVendorOrderRequireInvoiceNumber = "system.inventoryorders.returntovendorrrders.requireinvoicenumber";
        public const string skInventoryOrdersReturnToVendorOrderUseMaskForInvoiceNumber = "system.inventoryorders.returntovendororders.usemaskforinvoicenumber";
        public const string skInventoryOrdersReturnToVendorOrderInvoiceNumberMask = "system.inventoryorders.returntovendororders.invoicenumbermask";
        public const string skInventoryOrdersReturnToVendorOrderInvoiceNumberMustBeUniqueIfSet = "system.inventoryorders.returntovendororders.invoicenumberuniquewhenset";
        public const string skInventoryOrdersReturnToVendorOrderReadOnlyAfterPosted = "system.inventoryorders.returntovendororders.readonlyafterposted";
        #endregion

        #region Setting Group: Store to Store Transfers
        /// <summary>
        /// The only transfer key covers incoming transfers and whether they create adjustments.
        /// </summary>
        public const string skInventoryOrdersStoreTransfersInCreateAdjustments = "system.inventoryorders.storetransfersin.createadjustments";
        #endregion
        #endregion
        #region Setting Group: Cloud
        #region Cloud Image Sync Settings
        /// <summary>
        /// From here on the keys are static fields, not const. They are read at run time, so they
        /// cannot be used as switch case labels or attribute arguments, and any code can reassign
        /// them.
        /// </summary>
        public static string skCloudServiceImageSyncEnabled = "system.service.cloud.imagesync.enabled";
        /// <summary>
        /// The image-sync keys share "system.service.cloud.imagesync.". The access key, secret key
        /// and bucket name are stored as ordinary setting values next to the enabled flag.
        /// </summary>
        public static string skCloudServiceImageSyncAccessKey = "system.service.cloud.imagesync.accesskey";
        public static string skCloudServiceImageSyncSecretKey = "system.service.cloud.imagesync.secretkey";
        public static string skCloudServiceImageSyncBucketName = "system.service.cloud.imagesync.bucketname";
        /// <summary>
        /// The sharing service URL and the currencies URL are plain keys outside the image-sync
        /// prefix, though they sit in the same region.
        /// </summary>
        public static string skS3SharingServiceUrl = "system.s3sharing.serviceurl";
        public static string skCurrenciesUrl = "system.currencies.url";
        #endregion
        #region Cloud CharmSysCloud settings
        /// <summary>
        /// The cloud service keys share the "system.service.charmsyscloud." prefix. The
        /// refresh-date key keeps a date under a string key, and its format is not defined here.
        /// </summary>
        public static string skCharmSysCloudServiceUser = "system.service.charmsyscloud.serviceuser";
        public static string skCharmSysCloudServicePassword = "system.service.charmsyscloud.servicepassword";
        public static string skCharmSysCloudCouchURL = "system.service.charmsyscloud.couchurl";
        public static string skCharmSysCloudAPIMapRefreshDate = "system.service.charmsyscloud.apimaprefreshdate";
        #endregion
        #region ExtSiteApi settings
        /// <summary>
        /// The site API keys add ".extsiteapi." under the cloud service prefix. URL and API key
        /// come first, then click-and-collect, inventory, fiscal document, receipt, tax method,
        /// transfer and shipping options.
        /// </summary>
        public static string skCharmSysCloudExtSiteApiUrl = "system.service.charmsyscloud.extsiteapi.url";
        public static string skCharmSysCloudExtSiteApiKey = "system.service.charmsyscloud.extsiteapi.apikey";
        public static string skCharmSysCloudExtSiteApiAcceptClickAndCollect = "system.service.charmsyscloud.extsiteapi.acceptclickandcollect";
        public static string skCharmSysCloudExtSiteApiReceiveClickAndCollectTransfers = "system.service.charmsyscloud.extsiteapi.receiveclickandcollecttransfers";
        public static string skCharmSysCloudExtSiteApiPullInventory = "system.service.charmsyscloud.extsiteapi.pullinventory";
        public static string skCharmSysCloudExtSiteApiGenerateFiscalDoc = "system.service.charmsyscloud.extsiteapi.generatefiscaldoc";
        public static string skCharmSysCloudExtSiteApiGenerateReceipt = "system.service.charmsyscloud.extsiteapi.generatereceipt";
        public static string skCharmSysCloudExtSiteApiUseExternalTaxCalculationMethod = "system.service.charmsyscloud.extsiteapi.useexternaltaxcalculationmethod";
        /// <summary>
        /// The final segment repeats "siteapi" inside itself
        /// ("siteapicreatetransfersclickcollect"). The stored key is this whole string.
        /// </summary>
        public static string skCharmSysCloudExtSiteApiCreateTransfersClickCollect = "system.service.charmsyscloud.extsiteapi.siteapicreatetransfersclickcollect";
        /// <summary>
        /// The key ends in "transfertostoreId" with a capital I, unlike the all-lower-case keys
        /// around it.
        /// </summary>
        public static string skCharmSysCloudExtSiteApiTransferToStoreId = "system.service.charmsyscloud.extsiteapi.transfertostoreId";
        public static string skCharmSysCloudExtSiteApiInventoryLocationId = "system.service.charmsyscloud.extsiteapi.inventorylocationid";
        /// <summary>
        /// The field name has no "Api", but the key still sits under ".extsiteapi.".
        /// </summary>
        public static string skCharmSysCloudExtSiteShippingProductId = "system.service.charmsyscloud.extsiteapi.shippingproductid";
        #region CouchDB Settings
        /// <summary>
        /// These three keys share ".couch." under the cloud service prefix. The two image flags
        /// differ only in "ipadsmall" versus "ipadlarge".
        /// </summary>
        public static string skCharmSysCouchImagesIncludeIpadSmall = "system.service.charmsyscloud.couch.include.image.ipadsmall";
        public static string skCharmSysCouchImagesIncludeIpadLarge = "system.service.charmsyscloud.couch.include.image.ipadlarge";
        public static string skCharmSysCouchDeleteSingleProducts = "system.service.charmsyscloud.couch.deletesingleproducts";
        #endregion
        #endregion
        #endregion
        #region Setting Group: Reports
        #region Setting Group: Employee
        /// <summary>
        /// The time-sheet key follows the dotted "system.reports.employee.timesheet." form, and its
        /// decimal-time companion just below does not.
        /// </summary>
        public static string skSystemReportsEmployeeTimeSheetUse24hTime = "system.reports.employee.timesheet.use24htime";
        /// <summary>
        /// This key doesn't use the dotted "system.…" form the others use. The stored value lives
        /// under this exact string.
        /// </summary>
        public static string skSystemReportsEmployeeTimeSheetUseDecimalTime = "skSystemReportsEmployeeTimeSheetUseDecimalTime";
        #endregion
        #endregion
        #region Setting Group: edx        
        #region Setting Group: edx - General
        /// <summary>
        /// The two keys in this group sit directly under "system.", with camel case kept in the
        /// stored string.
        /// </summary>
        public static string skFormatUSPhone = "system.formatUSPhone";
        public static string skDeleteEDIFiles = "system.deleteEDIFiles";
        #endregion
        #endregion
        #region NOT MARKED FOR KEEPING
        /// <summary>
        /// The keys in this region stay stored under these strings, so removing a field does not
        /// remove saved values.
        /// </summary>
        public static string skCloudQueueProvisioning = "system.cloudqueue.provisioning";
        /// <summary>
        /// The tax state and tax percent keys are separate from skSystemTaxRate and from the
        /// "system.taxcalculation." keys further down. Each is its own stored value.
        /// </summary>
        public static string skTaxableState = "system.tax.state";
        public static string skTaxPercentage = "system.tax.percent";
        /// <summary>
        /// The location default and the popup flag both start with "station.". The popup key keeps
        /// its camel case ("showLocationPopupOnInvoice").
        /// </summary>
        public static string skStationDefaultLocation = "station.defaultlocation";
        public static string skStationShowLocationPopup = "station.showLocationPopupOnInvoice";
        /// <summary>
        /// The store identity keys mostly sit directly under "system." (storename, address1,
        /// citystatezip, phone, companyname, companytaxcode). The international id and the logo add
        /// a "store." segment.
        /// </summary>
        public static string skSystemStoreName = "system.storename";
        public static string skSystemStoreAddress1 = "system.address1";
        public static string skSystemStoreCityStateZip = "system.citystatezip";
        public static string skSystemStorePhone = "system.phone";
        public static string skSystemCompanyName = "system.companyname";
        public static string skSystemCompanyTaxCode = "system.companytaxcode";
        public static string skSystemInternationalStoreId = "system.store.internationalid";
        public static string skSystemStoreLogo = "system.store.logo";
        /// <summary>
        /// The two gift card keys are camel case directly under "system.". They do not share the
        /// "system.giftcard.providers." prefix used by the provider keys below.
        /// </summary>
        public static string skGiftCardAutoCreate = "system.giftCardAutoCreate";
        public static string skGiftCardDUNSCheck = "system.giftCardDUNSCheck";
        /// <summary>
        /// The license keys share "system.license", with ".lastPull" and ".forceRefreshDate"
        /// appended in camel case.
        /// </summary>
        public static string skSystemLicense = "system.license";
        public static string skSystemLicenceLastPull = "system.license.lastPull";
        public static string skSystemLicenseForceRefreshDate = "system.license.forceRefreshDate";
        /// <summary>
        /// The three customer keys share "system.customer." and control the client id display,
        /// required province and required postal code.
        /// </summary>
        public static string skSystemCustomerShowClientId = "system.customer.showclientid";
        public static string skSystemCustomerRequireProvince = "system.customer.requireprovince";
        public static string skSystemCustomerRequirePostalCode = "system.customer.requirepostalcode";
        public static string skSystemInvoiceShowGiftReceipt = "system.invoice.showGiftReceipt";
        public static string skSystemBooksViewPriceTaxInclusive = "system.booksview.pricetaxinclusive";
        /// <summary>
        /// The six tax calculation keys share "system.taxcalculation.". An override flag comes
        /// first, followed by rounding, multiplier, ticket method and tax-inclusive display keys.
        /// </summary>
        public static string skSystemTaxCalculationOverrideDefaults = "system.taxcalculation.overridedefaults";
        public static string skSystemTaxCalculationValuesRoundTo = "system.taxcalculation.valuesroundto";
        public static string skSystemTaxCalculationFinalPriceRoundsTo = "system.taxcalculation.finalpriceroundsto";
        public static string skSystemTaxCalculationMultiplier = "system.taxcalculation.multiplier";
        public static string skSystemTaxCalculationTicketCalculationMethod = "system.taxcalculation.ticketcalculationmethod";
        public static string skSystemTaxCalculationPricesShownWithTaxes = "system.taxcalculation.pricesshownwithtaxes";
        /// <summary>
        /// This key sits under "system.external." and holds a separate value from the external card
        /// keys in the invoice groups above.
        /// </summary>
        public static string skExternalCCProcess = "system.external.creditcard";
        public static string skShowVendorCostOnPORO = "system.purchaseOrder.showVendorCost";
        /// <summary>
        /// The API key is held as a setting value under "system.apikey", in the same store as every
        /// other key in this class.
        /// </summary>
        public static string skCharmAPIKey = "system.apikey";
        /// <summary>
        /// The point-of-sale code and name share "system.pos.".
        /// </summary>
        public static string skSystemPosCode = "system.pos.code";
        public static string skSystemPosName = "system.pos.name";
        /// <summary>
        /// The gift card provider keys share "system.giftcard.providers.". The enabled key for the
        /// second provider uses "profitplus", while its auth, password and id keys use
        /// "profitpoint". Read each string for the name actually stored.
        /// </summary>
        public static string skSystemGiftCardProviderCharmEnabled = "system.giftcard.providers.charm.enabled";
        public static string skSystemGiftCardProviderProfitPointEnabled = "system.giftcard.providers.profitplus.enabled";
        public static string skSystemGiftCardProviderProfitPointAuth = "system.giftcard.providers.profitpoint.auth";
        public static string skSystemGiftCardProviderProfitPointPassword = "system.giftcard.providers.profitpoint.password";
        public static string skSystemGiftCardProviderProfitPointSystemId = "system.giftcard.providers.profitpoint.systemid";
        public static string skSystemGiftCardProviderProfitPointClientId = "system.giftcard.providers.profitpoint.clientid";
        public static string skSystemGiftCardProviderProfitPointLocationId = "system.giftcard.providers.profitpoint.locationid";
        /// <summary>
        /// The second provider's six id and credential keys differ only in their last segment:
        /// auth, password, systemid, clientid, locationid and terminalid.
        /// </summary>
        public static string skSystemGiftCardProviderProfitPointTerminalId = "system.giftcard.providers.profitpoint.terminalid";
        /// <summary>
        /// Each of these three keys names its own segment ("shopify", "ipad"). The iPad keys cover
        /// showing support, sending the external number as EAN and the next database reload time.
        /// </summary>
        public static string skSystemShopifyShowMenu = "system.shopify.showmenu";
        public static string skSystemIPadShowSupport = "system.ipad.showsupport";
        public static string skSystemIPadSendExternalNumberasEan = "system.ipad.sendexternalnumberasean";
        public static string skSystemIPadNextDatabaseReloadTime = "system.ipad.nextdatabasereloadtime";
        /// <summary>
        /// The foot-traffic interface keys share "system.shoppertrak.". The SFTP keys add
        /// ".sftpserver.", and the last four use capital letters ("TypeInterface", "APIUrl",
        /// "APIUser", "APIPass") inside the stored key.
        /// </summary>
        public static string skSystemShopperTrakIntefaceEnabled = "system.shoppertrak.enabled";
        public static string skSystemShopperTrakLocalAddress = "system.shoppertrak.localaddress";
        public static string skSystemShopperTrakSFTPServerAddress = "system.shoppertrak.sftpserver.address";
        public static string skSystemShopperTrakSFTPServerUser = "system.shoppertrak.sftpserver.user";
        public static string skSystemShopperTrakSFTPServerPassword = "system.shoppertrak.sftpserver.password";
        public static string skSystemShopperTrakStoreId = "system.shoppertrak.storeid";
        /// <summary>
        /// From here to the end of this run, the final segment is in mixed case, unlike the
        /// lower-case keys just above.
        /// </summary>
        public static string skSystemShopperTrakTypeInterface = "system.shoppertrak.TypeInterface";
        public static string skSystemShopperTrakAPIUrl = "system.shoppertrak.APIUrl";
        public static string skSystemShopperTrakAPIUser = "system.shoppertrak.APIUser";
        public static string skSystemShopperTrakAPIPass = "system.shoppertrak.APIPass";
        /// <summary>
        /// The interface keys share "system.interface.ultrapos.". The file import keys cover a
        /// folder, a done folder, a report email and style number maps, with the last adding
        /// ".fileimport." as its own segment.
        /// </summary>
        public static string skSystemInterfaceUltraPOSEnabled = "system.interface.ultrapos.enabled";
        public static string skSystemInterfaceUltraPOSUrl = "system.interface.ultrapos.url";
        public static string skSystemInterfaceUltraPOSStoreId = "system.interface.ultrapos.storeid";
        public static string skSystemInterfaceUltraPOSFileImportFolder = "system.interface.ultrapos.fileimportfolder";
        public static string skSystemInterfaceUltraPOSFileImportDoneFolder = "system.interface.ultrapos.fileimportdonefolder";
        public static string skSystemInterfaceUltraPOSFileImportReportEmail = "system.interface.ultrapos.fileimportreportemail";
        public static string skSystemInterfaceUltraPOSFileImportStyleNumberMaps = "system.interface.ultrapos.fileimport.stylenumbermaps";
        #region Argentina Fiscal Printer
        /// <summary>
        /// The template keys pair up: each ".text" key has an ".attr" key with the same zone and
        /// index (lines 373-394).
        /// </summary>
        public static string skSystemFiscalInterfaceArgentinaPrinterEnabled = "system.fiscalinterface.argentina.fiscalprinter.enabled";
        /// <summary>
        /// The 22 ".text" keys run first, zone by zone: fantasia 1-2, domicilio emisor 1-4, zona1
        /// encabezado 1-3, zona2 encabezado 1-3, zona1 cola 1-4 and zona2 cola 1-6.
        /// </summary>
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia1Text = "system.fiscalinterface.argentina.fiscalprinter.template.zonafantasia.1.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia2Text = "system.fiscalinterface.argentina.fiscalprinter.template.zonafantasia.2.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor1Text = "system.fiscalinterface.argentina.fiscalprinter.template.zonadomicilioemisor.1.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor2Text = "system.fiscalinterface.argentina.fiscalprinter.template.zonadomicilioemisor.2.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor3Text = "system.fiscalinterface.argentina.fiscalprinter.template.zonadomicilioemisor.3.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor4Text = "system.fiscalinterface.argentina.fiscalprinter.template.zonadomicilioemisor.4.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado1Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona1encabezado.1.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado2Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona1encabezado.2.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado3Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona1encabezado.3.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado1Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2encabezado.1.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado2Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2encabezado.2.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado3Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2encabezado.3.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola1Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona1cola.1.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola2Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona1cola.2.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola3Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona1cola.3.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola4Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona1cola.4.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola1Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.1.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola2Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.2.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola3Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.3.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola4Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.4.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola5Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.5.text";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola6Text = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.6.text";
        /// <summary>
        /// The 22 ".attr" keys repeat the same zones and indexes in the same order as the ".text"
        /// keys. Adding a zone line means adding a key to both lists.
        /// </summary>
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia1attr = "system.fiscalinterface.argentina.fiscalprinter.template.zonafantasia.1.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaFantasia2attr = "system.fiscalinterface.argentina.fiscalprinter.template.zonafantasia.2.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor1attr = "system.fiscalinterface.argentina.fiscalprinter.template.zonadomicilioemisor.1.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor2attr = "system.fiscalinterface.argentina.fiscalprinter.template.zonadomicilioemisor.2.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor3attr = "system.fiscalinterface.argentina.fiscalprinter.template.zonadomicilioemisor.3.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZonaDomicilioEmisor4attr = "system.fiscalinterface.argentina.fiscalprinter.template.zonadomicilioemisor.4.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado1attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona1encabezado.1.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado2attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona1encabezado.2.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Encabezado3attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona1encabezado.3.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado1attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2encabezado.1.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado2attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2encabezado.2.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Encabezado3attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2encabezado.3.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola1attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona1cola.1.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola2attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona1cola.2.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola3attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona1cola.3.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona1Cola4attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona1cola.4.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola1attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.1.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola2attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.2.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola3attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.3.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola4attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.4.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola5attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.5.attr";
        public static string skSystemFiscalInterfaceArgentinaPrinterTemplateZona2Cola6attr = "system.fiscalinterface.argentina.fiscalprinter.template.zona2cola.6.attr";
        /// <summary>
        /// This limit key is not a template key. It sits under ".reqcustomerinfo.facturab." rather
        /// than ".fiscalprinter.template.".
        /// </summary>
        public static string skSystemFiscalInterfaceArgentinaRequireCustomerInfoForFacturaBOver = "system.fiscalinterface.argentina.reqcustomerinfo.facturab.limit";
        #endregion
        #region Setting Group: Costa Rica Fiscal Settings
        /// <summary>
        /// The first Costa Rica interface's keys share "system.fiscalinterface.costarica.facel.".
        /// They hold credentials, company and branch ids, terminal and series ids, and two URLs,
        /// one for sending invoices and one for tokens.
        /// </summary>
        public static string skSystemFiscalInterfaceCostaRicaFacelUserName = "system.fiscalinterface.costarica.facel.username";
        public static string skSystemFiscalInterfaceCostaRicaFacelPassword = "system.fiscalinterface.costarica.facel.password";
        public static string skSystemFiscalInterfaceCostaRicaFacelAppCodigo = "system.fiscalinterface.costarica.facel.appCodigo";
        public static string skSystemFiscalInterfaceCostaRicaFacelCiaId = "system.fiscalinterface.costarica.facel.ciaid";
        /// <summary>
        /// Two of these keys keep their own spelling in both the field and the string
        /// ("ciaidentifiacion", "surcusalid"). Any lookup must use them exactly as written.
        /// </summary>
        public static string skSystemFiscalInterfaceCostaRicaFacelCiaIdentifiacion = "system.fiscalinterface.costarica.facel.ciaidentifiacion";
        public static string skSystemFiscalInterfaceCostaRicaFacelSurcusalId = "system.fiscalinterface.costarica.facel.surcusalid";
        public static string skSystemFiscalInterfaceCostaRicaFacelTerminalId = "system.fiscalinterface.costarica.facel.terminalid";
        public static string skSystemFiscalInterfaceCostaRicaFacelSerieId = "system.fiscalinterface.costarica.facel.serieid";
        public static string skSystemFiscalInterfaceCostaRicaFacelSendInvoiceUrl = "system.fiscalinterface.costarica.facel.sendinvoiceurl";
        public static string skSystemFiscalInterfaceCostaRicaFacelTokenUrl = "system.fiscalinterface.costarica.facel.tokenurl";

        // GTI Cost Rica
        public static string skSystemFiscalInterfaceCostaRicaGTIEnabled = "system.fiscalinterface.costarica.gti.enabled";
        /// <summary>
        /// The second Costa Rica interface's keys use ".gti." and include an ambiente key plus
        /// separate test ("urlpruebas") and production ("urlproductivo") URL keys, both stored.
        /// </summary>
        public static string skSystemFiscalInterfaceCostaRicaGTIUserName = "system.fiscalinterface.costarica.gti.username";
        public static string skSystemFiscalInterfaceCostaRicaGTIPassword = "system.fiscalinterface.costarica.gti.password";
        public static string skSystemFiscalInterfaceCostaRicaGTINumCuenta = "system.fiscalinterface.costarica.gti.numcuenta";
        public static string skSystemFiscalInterfaceCostaRicaGTISucursal = "system.fiscalinterface.costarica.gti.sucursal";
        public static string skSystemFiscalInterfaceCostaRicaGTITerminal = "system.fiscalinterface.costarica.gti.terminal";
        public static string skSystemFiscalInterfaceCostaRicaGTIAmbiente = "system.fiscalinterface.costarica.gti.ambiente";
        public static string skSystemFiscalInterfaceCostaRicaGTIURLPruebas = "system.fiscalinterface.costarica.gti.urlpruebas";
        public static string skSystemFiscalInterfaceCostaRicaGTIURLProductivo = "system.fiscalinterface.costarica.gti.urlproductivo";
        #endregion

        #region Setting Group: Peru Fiscal Settings
        /// <summary>
        /// The first Peru interface's keys share "system.fiscalinterface.peru.jdm.". They hold the
        /// emitter RUC, the branch, the text version, a file directory and credentials.
        /// </summary>
        public static string skSystemFiscalInterfacePeruJDMRUCEmisor = "system.fiscalinterface.peru.jdm.rucemisor";
        public static string skSystemFiscalInterfacePeruJDMSucEmisor = "system.fiscalinterface.peru.jdm.sucemisor";
        public static string skSystemFiscalInterfacePeruJDMVersionTXT = "system.fiscalinterface.peru.jdm.versiontxt";
        public static string skSystemFiscalInterfacePeruJDMDirFile = "system.fiscalinterface.peru.jdm.dirfile";
        /// <summary>
        /// The field says UserID but the key ends in "username".
        /// </summary>
        public static string skSystemFiscalInterfacePeruJDMUserID = "system.fiscalinterface.peru.jdm.username";
        public static string skSystemFiscalInterfacePeruJDMPassword = "system.fiscalinterface.peru.jdm.password";
        /// <summary>
        /// This key is fiscal-wide, not Peru-specific, despite sitting in the Peru region.
        /// </summary>
        public static string skSystemFiscalGiftReceiptTemplate = "system.fiscal.giftreceipttemplate";

        /// <summary>
        /// The second Peru interface's keys use ".nubefact." and hold a route, a token and two
        /// flags, airport and topbrands. The Facele group later has its own airport and topbrands
        /// keys.
        /// </summary>
        public static string skSystemFiscalInterfacePeruNubeFactRuta = "system.fiscalinterface.peru.nubefact.ruta";
        public static string skSystemFiscalInterfacePeruNubeFactToken = "system.fiscalinterface.peru.nubefact.token";
        public static string skSystemFiscalInterfacePeruNubeFactAirport = "system.fiscalinterface.peru.nubefact.airport";
        public static string skSystemFiscalInterfacePeruNubeFactTopBrands = "system.fiscalinterface.peru.nubefact.topbrands";
        #endregion

        #region Setting Group: Fiscal
        /// <summary>
        /// The shared fiscal keys sit under "system.fiscalinterface.settings." and are not tied to
        /// any one country.
        /// </summary>
        public static string skSystemFiscalInterfaceSettingsGenerator = "system.fiscalinterface.settings.generator";
        public static string skSystemFiscalInterfaceAllowResending = "system.fiscalinterface.settings.allowresending";
        public static string skSystemFiscalInterfaceUseServer = "system.fiscalinterface.settings.userserver";
        public static string skSystemFiscalInterfaceFulfillIfNotGenerated = "system.fiscalinterface.settings.fulfillifnotgenerated";
        public static string skSystemFiscalInterfaceUseFiscalNumbering = "system.fiscalinterface.settings.usefiscalnumbering";
        /// <summary>
        /// The fulfill-date and today-date keys are two separate flags. This class does not stop
        /// both from being set.
        /// </summary>
        public static string skSystemFiscalInterfaceUseFulfilldate = "system.fiscalinterface.settings.usefulfilldate";
        public static string skSystemFiscalInterfaceUseTodayDate = "system.fiscalinterface.settings.usetodaydate";

        /// <summary>
        /// The customer defaults come as a 2x2 grid, tax type and doc type for company and for
        /// person, all under "system.customer.default.". The hide-info key shares the prefix.
        /// </summary>
        public static string skSystemCustomerDefaultTaxTypeCompany = "system.customer.default.taxtype.company";
        public static string skSystemCustomerDefaultDocTypeCompany = "system.customer.default.doctype.company";
        public static string skSystemCustomerDefaultTaxTypePerson = "system.customer.default.taxtype.person";
        public static string skSystemCustomerDefaultDocTypePerson = "system.customer.default.doctype.person";
        public static string skSystemCustomerHideInfo = "system.customer.default.hide.info";
        #endregion

        #region Setting Group: MALLS
        #region Mallinterface IRSA
        /// <summary>
        /// The first mall interface's keys share "system.mallinterface.irsa.": an enabled flag,
        /// then local, contract, POS number and file name.
        /// </summary>
        public static string skSystemMallInterfaceIrsaEnabled = "system.mallinterface.irsa.enabled";
        public static string skSystemMallInterfaceIrsaNumeroLocal = "system.mallinterface.irsa.numerolocal";
        public static string skSystemMallInterfaceIrsaNumeroContrato = "system.mallinterface.irsa.numerocontrato";
        public static string skSystemMallInterfaceIrsaNumeroDePos = "system.mallinterface.irsa.numerodepos";
        public static string skSystemMallInterfaceIrsaNombreDeArchivo = "system.mallinterface.irsa.nombredearchivo";
        #endregion
        #region Store to Store Communication
        /// <summary>
        /// The store-to-store keys use the short "system.s2s." prefix. Sales flags come first, then
        /// the realm server connection (host, port, username, password, database), then the import
        /// ids and the invoice number prefix.
        /// </summary>
        public static string skSystemStoreToStoreSalesEnabled = "system.s2s.sales.enabled";
        public static string skSystemStoreToStoreSalesIsMaster = "system.s2s.sales.ismaster";
        /// <summary>
        /// The five ".realmserver." keys are the connection settings for one server, with the
        /// password stored as a plain setting value like the rest.
        /// </summary>
        public static string skSystemStoreToStoreRealmServerHost = "system.s2s.realmserver.host";
        public static string skSystemStoreToStoreRealmServerPort = "system.s2s.realmserver.port";
        public static string skSystemStoreToStoreRealmServerUsername = "system.s2s.realmserver.username";
        public static string skSystemStoreToStoreRealmServerPassword = "system.s2s.realmserver.password";
        public static string skSystemSToreToStoreRealmServerDatabase = "system.s2s.realmserver.database";
        /// <summary>
        /// The three import keys hold a location id, a user id and a payment type id. The last
        /// keeps camel case ("paymentTypeId") in the stored string.
        /// </summary>
        public static string skSystemStoreToStoreSalesImportLocationId = "system.s2s.sales.import.locationid";
        public static string skSystemStoreToStoreSalesImportUserId = "system.s2s.sales.import.userid";
        public static string skSystemStoreToStoreSalesImportPaymentTypeId = "system.s2s.sales.import.paymentTypeId";
        public static string skSystemSToreToStoreSalesImportInvoiceNumberPrefix = "system.s2s.sales.import.invoicenumberprefix";
        #endregion
        #region Mallinterface MB
        /// <summary>
        /// The second mall interface's keys share "system.mallinterface.mb.". The upper-case field
        /// names map to lower-case key segments ("rutemisor", "rznsocemisor" and so on).
        /// </summary>
        public static string skSystemMallInterfaceMBEnabled = "system.mallinterface.mb.enabled";
        public static string skSystemMallInterfaceMBCodLocal = "system.mallinterface.mb.codlocal";
        public static string skSystemMallInterfaceMBTerminalID = "system.mallinterface.mb.terminalid";
        public static string skSystemMallInterfaceMBRUTEMISOR = "system.mallinterface.mb.rutemisor";
        public static string skSystemMallInterfaceMBRZNSOCEMISOR = "system.mallinterface.mb.rznsocemisor";
        public static string skSystemMallInterfaceMBGIROEMISOR = "system.mallinterface.mb.giroemisor";
        public static string skSystemMallInterfaceMBCDGSIISUCUR = "system.mallinterface.mb.cdgsiisucur";
        public static string skSystemMallInterfaceMBDIRORIGEN = "system.mallinterface.mb.dirorigen";
        public static string skSystemMallInterfaceMBCMNAORIGEN = "system.mallinterface.mb.cmnaorigen";
        public static string skSystemMallInterfaceMBCIUDADORIGEN = "system.mallinterface.mb.ciudadorigen";
        public static string skSystemMallInterfaceMBVersionTRX = "system.mallinterface.mb.versiontrx";
        /// <summary>
        /// Host, folder, username and password close the group under the same prefix.
        /// </summary>
        public static string skSystemMallInterfaceMBHost = "system.mallinterface.mb.host";
        public static string skSystemMallInterfaceMBFolder = "system.mallinterface.mb.folder";
        public static string skSystemMallInterfaceMBUsername = "system.mallinterface.mb.username";
        public static string skSystemMallInterfaceMBPassword = "system.mallinterface.mb.password";
        #endregion
        #endregion

        #region Settting Group: Ecuador Fiscal Settings
        /// <summary>
        /// The Ecuador keys share "system.fiscalinterface.ecuador.azur.". There are three URL keys
        /// (facturas, notas de credito, estado comprobante), an API key and two code keys.
        /// </summary>
        public static string skSystemFiscalInterfaceEcuadorAzurEnabled = "system.fiscalinterface.ecuador.azur.enabled";
        public static string skSystemFiscalInterfaceEcuadorAzurURLFacturas = "system.fiscalinterface.ecuador.azur.urlfacturas";
        public static string skSystemFiscalInterfaceEcuadorAzurURLNotasdeCredito = "system.fiscalinterface.ecuador.azur.urlnotasdecredito";
        public static string skSystemFiscalInterfaceEcuadorAzurURLEstadoComprobante = "system.fiscalinterface.ecuador.azur.urlestadocomprobante";
        public static string skSystemFiscalInterfaceEcuadorAzurAPIKey = "system.fiscalinterface.ecuador.azur.apikey";
        public static string skSystemFiscalInterfaceEcuadorAzurCodigoEstablecimiento = "system.fiscalinterface.ecuador.azur.codigoestablecimiento";
        public static string skSystemFiscalInterfaceEcuadorAzurCodigoPuntoEmision = "system.fiscalinterface.ecuador.azur.codigopuntoemision";
        #endregion

        #region Sap Ultra
        /// <summary>
        /// Each environment here has a POS, user and pass key, with ".dev" or ".pro" appended. The
        /// ambiente key sits beside them under "system.mallinterface.sapultra.".
        /// </summary>
        public static string skSystemMallInterfaceSAPUltraEnabled = "system.mallinterface.sapultra.enabled";
        public static string skSystemMallInterfaceSAPUltraPOSdev = "system.mallinterface.sapultra.pos.dev";
        public static string skSystemMallInterfaceSAPUltraUserdev = "system.mallinterface.sapultra.user.dev";
        public static string skSystemMallInterfaceSAPUltraPassdev = "system.mallinterface.sapultra.pass.dev";
        /// <summary>
        /// The ".pro" trio repeats the ".dev" trio field for field.
        /// </summary>
        public static string skSystemMallInterfaceSAPUltraPOSpro = "system.mallinterface.sapultra.pos.pro";
        public static string skSystemMallInterfaceSAPUltraUserpro = "system.mallinterface.sapultra.user.pro";
        public static string skSystemMallInterfaceSAPUltraPasspro = "system.mallinterface.sapultra.pass.pro";
        public static string skSystemMallInterfaceSAPUltraAmbiente = "system.mallinterface.sapultra.ambiente";
        #endregion

        #region Gift Card Ultra
        /// <summary>
        /// These gift card keys share "system.mallinterface.vtol." and cover POS, two timeouts, a
        /// production host and a quality host, a port and an ambiente.
        /// </summary>
        public static string skSystemMallInterfaceVtolPOS = "system.mallinterface.vtol.pos";
        public static string skSystemMallInterfaceVtolCompTimeout = "system.mallinterface.vtol.comptimeout";
        public static string skSystemMallInterfaceVtolResTimeout = "system.mallinterface.vtol.restimeout";
        public static string skSystemMallInterfaceVtolHostProd = "system.mallinterface.vtol.hostprod";
        public static string skSystemMallInterfaceVtolHostCalidad = "system.mallinterface.vtol.hostcalidad";
        public static string skSystemMallInterfaceVtolPuerto = "system.mallinterface.vtol.puerto";
        public static string skSystemMallInterfaceVtolAmbiente = "system.mallinterface.vtol.ambiente";
        /// <summary>
        /// This provider flag sits under "system.giftcard.providers", alongside
        /// skSystemGiftCardProviderCharmEnabled.
        /// </summary>
        public static string skSystemGiftCardProviderUltraEnabled = "system.giftcard.providers.ultra.enabled";
        /// <summary>
        /// This key moves to "system.giftcard.providers.ultra." even though its field name keeps
        /// MallInterfaceVtol.
        /// </summary>
        public static string skSystemMallInterfaceVtolApiPiorpi = "system.giftcard.providers.ultra.apipiorpi";
        #endregion

        #region Setting Group: Mexico Fiscal Settings
        #region UltraGenesis Settings
        /// <summary>
        /// The Mexico keys for the first interface share ".mexico.ultragenesis.". Credentials and
        /// ambiente come first, then the issuer's razon, RFC, regimen and postal code, then the
        /// receipt path and the email title and message.
        /// </summary>
        public static string skSystemFiscalInterfaceMexicoUltraGenesisEnabled = "system.fiscalinterface.mexico.ultragenesis.enabled";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisUsuario = "system.fiscalinterface.mexico.ultragenesis.usuario";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisContrasena = "system.fiscalinterface.mexico.ultragenesis.contrasena";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisAmbiente = "system.fiscalinterface.mexico.ultragenesis.ambiente";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisRazon = "system.fiscalinterface.mexico.ultragenesis.razon";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisRFC = "system.fiscalinterface.mexico.ultragenesis.rfc";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisRegimen = "system.fiscalinterface.mexico.ultragenesis.regimen";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisCP = "system.fiscalinterface.mexico.ultragenesis.cp";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisRutaComprobantes = "system.fiscalinterface.mexico.ultragenesis.rutacomprobantes";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisTituloCorreo = "system.fiscalinterface.mexico.ultragenesis.titulocorreo";
        public static string skSystemFiscalInterfaceMexicoUltraGenesisMensajeCorreo = "system.fiscalinterface.mexico.ultragenesis.mensajecorreo";
        #endregion
        #region Ultra 40
        #region Facturacion Key
        /// <summary>
        /// The Ultra 40 keys share ".mexico.ultra40.". This facturacion key and the ambiente key
        /// below are single settings without a dev/pro suffix.
        /// </summary>
        public static string skSystemFiscalInterfaceMexicoUltra40Facturacion = "system.fiscalinterface.mexico.ultra40.facturacion";
        #endregion
        #region  Entornos
        public static string skSystemFiscalInterfaceMexicoUltra40Ambiente = "system.fiscalinterface.mexico.ultra40.ambiente";
        #endregion
        #region Amazon AWS
        /// <summary>
        /// Each environment has its own access key, secret key and topic; the suffix is ".dev" or
        /// ".pro". A mode setting such as skSystemFiscalInterfaceMexicoUltra40Ambiente sits beside
        /// them.
        /// </summary>
        public static string skSystemFiscalInterfaceMexicoUltra40AccessKeyDev = "system.fiscalinterface.mexico.ultra40.access.key.dev";
        /// <summary>
        /// The access key, secret key and topic each come in ".dev" and ".pro" versions, six keys
        /// in all.
        /// </summary>
        public static string skSystemFiscalInterfaceMexicoUltra40SecretKeyDev = "system.fiscalinterface.mexico.ultra40.secret.key.dev";
        public static string skSystemFiscalInterfaceMexicoUltra40TopicARNDev = "system.fiscalinterface.mexico.ultra40.topic.arn.dev";
        public static string skSystemFiscalInterfaceMexicoUltra40AccessKeyPro = "system.fiscalinterface.mexico.ultra40.access.key.pro";
        public static string skSystemFiscalInterfaceMexicoUltra40SecretKeyPro = "system.fiscalinterface.mexico.ultra40.secret.key.pro";
        public static string skSystemFiscalInterfaceMexicoUltra40TopicARNPro = "system.fiscalinterface.mexico.ultra40.topic.arn.pro";
        #endregion
        #region Queue Names
        /// <summary>
        /// Queues follow the same split. Each environment has a ".queue.name." key and a
        /// ".queue.arn." key.
        /// </summary>
        public static string skSystemFiscalInterfaceMexicoUltra40QueueNameDev = "system.fiscalinterface.mexico.ultra40.queue.name.dev";
        public static string skSystemFiscalInterfaceMexicoUltra40QueueARNDev = "system.fiscalinterface.mexico.ultra40.queue.arn.dev";
        public static string skSystemFiscalInterfaceMexicoUltra40QueueNamePro = "system.fiscalinterface.mexico.ultra40.queue.name.pro";
        public static string skSystemFiscalInterfaceMexicoUltra40QueueARNPro = "system.fiscalinterface.mexico.ultra40.queue.arn.pro";
        #endregion
        #region Sender
        /// <summary>
        /// The sender keys hold razon, RFC, regimen and postal code. They have no environment
        /// suffix and share the same names as the first Mexico interface's keys, but under
        /// ".ultra40.".
        /// </summary>
        public static string skSystemFiscalInterfaceMexicoUltra40Razon = "system.fiscalinterface.mexico.ultra40.razon";
        public static string skSystemFiscalInterfaceMexicoUltra40RFC = "system.fiscalinterface.mexico.ultra40.rfc";
        public static string skSystemFiscalInterfaceMexicoUltra40Regimen = "system.fiscalinterface.mexico.ultra40.regimen";
        public static string skSystemFiscalInterfaceMexicoUltra40CP = "system.fiscalinterface.mexico.ultra40.cp";
        #endregion
        #region Stores
        /// <summary>
        /// The store keys add ".tienda." and hold two store codes and an address.
        /// </summary>
        public static string skSystemFiscalInterfaceMexicoUltra40TiendaCharm = "system.fiscalinterface.mexico.ultra40.tienda.charm";
        public static string skSystemFiscalInterfaceMexicoUltra40TiendaSAP = "system.fiscalinterface.mexico.ultra40.tienda.sap";
        public static string skSystemFiscalInterfaceMexicoUltra40TiendaDireccion = "system.fiscalinterface.mexico.ultra40.tienda.direccion";
        #endregion
        #endregion
        #endregion

        #region Setting Group: Peru External Interfaces for certain malls
        /// <summary>
        /// These mall interface keys use "system.external.interface.peru.lap." rather than
        /// "system.fiscalinterface.".
        /// </summary>
        public static string skSystemExternalInterfacePeruLAPEnabled = "system.external.interface.peru.lap.enabled";
        public static string skSystemExternalInterfacePeruLAPCodigoLAP = "system.external.interface.peru.lap.codigolap";
        public static string skSystemExternalInterfacePeruLAPRutaArchivo = "system.external.interface.peru.lap.ruta.archivo";
        #endregion

        #region Setting Group: Chile Fiscal Settings
        /// <summary>
        /// The later Chile fields in the final block are assigned from these fields. Changing any
        /// of these strings also changes which stored value the second Chile interface reads.
        /// </summary>
        public static string skSystemFiscalInterfaceChileBlueLineEnabled = "system.fiscalinterface.chile.blueline.enabled";
        public static string skSystemFiscalInterfaceChileBlueLineRUTEmisor = "system.fiscalinterface.chile.blueline.rutemisor";
        public static string skSystemFiscalInterfaceChileBlueLineRznSoc = "system.fiscalinterface.chile.blueline.rznsoc";
        public static string skSystemFiscalInterfaceChileBlueLineGiroEmis = "system.fiscalinterface.chile.blueline.giroemis";
        public static string skSystemFiscalInterfaceChileBlueLineActeco = "system.fiscalinterface.chile.blueline.acteco";
        public static string skSystemFiscalInterfaceChileBlueLineDirOrigen = "system.fiscalinterface.chile.blueline.dirorigen";
        public static string skSystemFiscalInterfaceChileBlueLineCmnaOrigen = "system.fiscalinterface.chile.blueline.cmnaorigen";
        public static string skSystemFiscalInterfaceChileBlueLineCiudadOrigen = "system.fiscalinterface.chile.blueline.ciudadorigen";
        public static string skSystemFiscalInterfaceChileBlueLineSucursal = "system.fiscalinterface.chile.blueline.sucursal";
        /// <summary>
        /// The venta/devol key splits its name across dots ("venta.devol.allowed"), unlike the
        /// single-segment keys before it.
        /// </summary>
        public static string skSystemFiscalInterfaceChileBlueLineVentaDevolAllowed = "system.fiscalinterface.chile.blueline.venta.devol.allowed";
        #endregion

        #region Setting Group: Gutemala Fiscal Settings
        /// <summary>
        /// The Guatemala keys share ".guatemala.infile.". The final block copies all 16 of them for
        /// the second Guatemala interface, so a change here affects both.
        /// </summary>
        public static string skSystemFiscalInterfaceGuatemalaInfileUsuarioCert = "system.fiscalinterface.guatemala.infile.usuariocert";
        public static string skSystemFiscalInterfaceGuatemalaInfileLlaveCert = "system.fiscalinterface.guatemala.infile.llavecert";
        public static string skSystemFiscalInterfaceGuatemalaInfileUsuarioFirma = "system.fiscalinterface.guatemala.infile.usuariofirma";
        public static string skSystemFiscalInterfaceGuatemalaInfileLlaveFirma = "system.fiscalinterface.guatemala.infile.llavefirma";
        public static string skSystemFiscalInterfaceGuatemalaInfileAfiliacionIVA = "system.fiscalinterface.guatemala.infile.afiliacioniva";
        public static string skSystemFiscalInterfaceGuatemalaInfileCodigoEstablecimiento = "system.fiscalinterface.guatemala.infile.codigoestablecimiento";
        public static string skSystemFiscalInterfaceGuatemalaInfileCodigoPostal = "system.fiscalinterface.guatemala.infile.codigopostal";
        public static string skSystemFiscalInterfaceGuatemalaInfileCorreoEmisor = "system.fiscalinterface.guatemala.infile.correoemisor";
        public static string skSystemFiscalInterfaceGuatemalaInfilePais = "system.fiscalinterface.guatemala.infile.pais";
        public static string skSystemFiscalInterfaceGuatemalaInfileDepartamento = "system.fiscalinterface.guatemala.infile.departamento";
        public static string skSystemFiscalInterfaceGuatemalaInfileMunicipio = "system.fiscalinterface.guatemala.infile.municipio";
        public static string skSystemFiscalInterfaceGuatemalaInfileDireccion = "system.fiscalinterface.guatemala.infile.direccion";
        public static string skSystemFiscalInterfaceGuatemalaInfileNITEmisor = "system.fiscalinterface.guatemala.infile.nitemisor";
        public static string skSystemFiscalInterfaceGuatemalaInfileNombreEmisor = "system.fiscalinterface.guatemala.infile.nombreemisor";
        public static string skSystemFiscalInterfaceGuatemalaInfileNombreComercial = "system.fiscalinterface.guatemala.infile.nombrecomercial";
        /// <summary>
        /// The log flag closes the group, and it too is copied in the final block.
        /// </summary>
        public static string skSystemFiscalInterfaceGuatemalaInfileEnabledLog = "system.fiscalinterface.guatemala.infile.enabledlog";
        #endregion

        #region Setting Group: Colombia Fiscal Settings
        /// <summary>
        /// This single enabled flag covers the Colombia interface. The user, password, URL, NIT, QR
        /// and estado keys follow in ".dev" and ".pro" sets.
        /// </summary>
        public static string skSystemFiscalInterfaceColombiaRUAEnabled = "system.fiscalinterface.colombia.rua.enabled";

        /// <summary>
        /// Dev and pro credential and URL sets mirror each other field for field. Add any new field
        /// to both sets.
        /// </summary>
        public static string skSystemFiscalInterfaceColombiaRUAUsuario_Dev = "system.fiscalinterface.colombia.rua.usuario.dev";
        public static string skSystemFiscalInterfaceColombiaRUAContrasena_Dev = "system.fiscalinterface.colombia.rua.contrasena.dev";
        public static string skSystemFiscalInterfaceColombiaRUAURLLogin_Dev = "system.fiscalinterface.colombia.rua.url.login.dev";
        public static string skSystemFiscalInterfaceColombiaRUAURLFactura_Dev = "system.fiscalinterface.colombia.rua.url.factura.dev";
        public static string skSystemFiscalInterfaceColombiaRUAURLNC_Dev = "system.fiscalinterface.colombia.rua.url.nc.dev";
        public static string skSystemFiscalInterfaceColombiaRUANIT_Dev = "system.fiscalinterface.colombia.rua.nit.dev";
        public static string skSystemFiscalInterfaceColombiaRUAQR_Dev = "system.fiscalinterface.colombia.rua.qr.dev";
        public static string skSystemFiscalInterfaceColombiaRUAEstado_Dev = "system.fiscalinterface.colombia.rua.estado.dev";

        /// <summary>
        /// The ".pro" keys begin here and follow the ".dev" keys in the same order.
        /// </summary>
        public static string skSystemFiscalInterfaceColombiaRUAUsuario_Pro = "system.fiscalinterface.colombia.rua.usuario.pro";
        public static string skSystemFiscalInterfaceColombiaRUAContrasena_Pro = "system.fiscalinterface.colombia.rua.contrasena.pro";
        public static string skSystemFiscalInterfaceColombiaRUAURLLogin_Pro = "system.fiscalinterface.colombia.rua.url.login.pro";
        public static string skSystemFiscalInterfaceColombiaRUAURLFactura_Pro = "system.fiscalinterface.colombia.rua.url.factura.pro";
        public static string skSystemFiscalInterfaceColombiaRUAURLNC_Pro = "system.fiscalinterface.colombia.rua.url.nc.pro";
        public static string skSystemFiscalInterfaceColombiaRUANIT_Pro = "system.fiscalinterface.colombia.rua.nit.pro";
        public static string skSystemFiscalInterfaceColombiaRUAQR_Pro = "system.fiscalinterface.colombia.rua.qr.pro";
        public static string skSystemFiscalInterfaceColombiaRUAEstado_Pro = "system.fiscalinterface.colombia.rua.estado.pro";
        /// <summary>
        /// The ambiente key and the temporal API key have no environment suffix.
        /// </summary>
        public static string skSystemFiscalInterfaceColombiaRUAAmbiente = "system.fiscalinterface.colombia.rua.ambiente";
        public static string skSystemFiscalInterfaceColombiaRUATemporalAPI = "system.fiscalinterface.colombia.rua.temporal.api";
        #endregion

        #region Setting Group: Uruguay Fiscal Settings
        /// <summary>
        /// The ambiente key sits beside the Uruguay environment sets, whose suffixes are "pruebas"
        /// and "prod" rather than "dev" and "pro".
        /// </summary>
        public static string skSystemFiscalInterfaceUruguaySicfeAmbiente = "system.fiscalinterface.uruguay.sicfe.ambiente";
        /// <summary>
        /// The test keys end in ".pruebas" and the production keys end in ".prod".
        /// </summary>
        public static string skSystemFiscalInterfaceUruguaySicfeUsuario_Pruebas = "system.fiscalinterface.uruguay.sicfe.usuario.pruebas";
        public static string skSystemFiscalInterfaceUruguaySicfeContrasena_Pruebas = "system.fiscalinterface.uruguay.sicfe.contrasena.pruebas";
        public static string skSystemFiscalInterfaceUruguaySicfeTenant_Pruebas = "system.fiscalinterface.uruguay.sicfe.tenant.pruebas";
        public static string skSystemFiscalInterfaceUruguaySicfeUsuario_Prod = "system.fiscalinterface.uruguay.sicfe.usuario.prod";
        public static string skSystemFiscalInterfaceUruguaySicfeContrasena_Prod = "system.fiscalinterface.uruguay.sicfe.contrasena.prod";
        public static string skSystemFiscalInterfaceUruguaySicfeTenant_Prod = "system.fiscalinterface.uruguay.sicfe.tenant.prod";
        /// <summary>
        /// The issuer keys after the credentials have no environment suffix and are shared by both
        /// sets.
        /// </summary>
        public static string skSystemFiscalInterfaceUruguaySicfeRUCEmisor = "system.fiscalinterface.uruguay.sicfe.rucemisor";
        public static string skSystemFiscalInterfaceUruguaySicfeRznSoc = "system.fiscalinterface.uruguay.sicfe.rznsoc";
        public static string skSystemFiscalInterfaceUruguaySicfeNomComercial = "system.fiscalinterface.uruguay.sicfe.nomcomercial";
        public static string skSystemFiscalInterfaceUruguaySicfeTelefono = "system.fiscalinterface.uruguay.sicfe.telefono";
        public static string skSystemFiscalInterfaceUruguaySicfeCorreoEmisor = "system.fiscalinterface.uruguay.sicfe.correoemisor";
        public static string skSystemFiscalInterfaceUruguaySicfeEmiSucursal = "system.fiscalinterface.uruguay.sicfe.emisucursal";
        public static string skSystemFiscalInterfaceUruguaySicfeCdgDGISucur = "system.fiscalinterface.uruguay.sicfe.cdgdgisucur";
        public static string skSystemFiscalInterfaceUruguaySicfeDomFiscal = "system.fiscalinterface.uruguay.sicfe.domfiscal";
        public static string skSystemFiscalInterfaceUruguaySicfeCiudad = "system.fiscalinterface.uruguay.sicfe.ciudad";
        public static string skSystemFiscalInterfaceUruguaySicfeDepartamento = "system.fiscalinterface.uruguay.sicfe.departamento";

        #region Settings Group: Eventos Puntas de Carretas
        /// <summary>
        /// The key suffixes here are capitalized ("Habilitado", "RUC"), and case is part of the
        /// stored key.
        /// </summary>
        public static string skSystemPuntaCarretasUruguayHabilitado = "system.puntacarretas.uruguay.ws.Habilitado";
        /// <summary>
        /// These web-service keys share "system.puntacarretas.uruguay.ws.". The field names say
        /// Usuariows and Passws, but the keys end in "Usuario" and "Clave".
        /// </summary>
        public static string skSystemPuntaCarretasUruguayRUC = "system.puntacarretas.uruguay.ws.RUC";
        public static string skSystemPuntaCarretasUruguayCodigoEmpresa = "system.puntacarretas.uruguay.ws.CodigoEmpresa";
        public static string skSystemPuntaCarretasUruguayNumeroContrato = "system.puntacarretas.uruguay.ws.NumeroContrato";
        public static string skSystemPuntaCarretasUruguayCodigoCanal = "system.puntacarretas.uruguay.ws.CodigoCanal";
        public static string skSystemPuntaCarretasUruguayRubro = "system.puntacarretas.uruguay.ws.Rubro";
        public static string skSystemPuntaCarretasUruguayUsuariows = "system.puntacarretas.uruguay.ws.Usuario";
        public static string skSystemPuntaCarretasUruguayPassws = "system.puntacarretas.uruguay.ws.Clave";
        /// <summary>
        /// The URL key keeps upper case ("URL") like the rest of this group.
        /// </summary>
        public static string skSystemPuntaCarretasUruguayURL = "system.puntacarretas.uruguay.ws.URL";
        #endregion
        #endregion

        #region Setting Group: Peru Fiscal Settings
        /// <summary>
        /// The Facele ambiente key has no suffix. The issuer keys that follow all end in ".dev".
        /// </summary>
        public static string skSystemFiscalInterfacePeruFaceleAmbiente = "system.fiscalinterface.peru.facele.ambiente";
        /// <summary>
        /// Only declarar, consultar, obtener and borrador have ".pro" twins (lines 686-689). The
        /// other ".dev" keys have no production counterpart in this class.
        /// </summary>
        public static string skSystemFiscalInterfacePeruFacelerucEmisor_dev = "system.fiscalinterface.peru.facele.rucemisor.dev";
        public static string skSystemFiscalInterfacePeruFaceleRazonSocial_dev = "system.fiscalinterface.peru.facele.razonsocial.dev";
        public static string skSystemFiscalInterfacePeruFaceleNomComercial_dev = "system.fiscalinterface.peru.facele.nomcomercial.dev";
        public static string skSystemFiscalInterfacePeruFaceleCodSunat_dev = "system.fiscalinterface.peru.facele.codsunat.dev";
        public static string skSystemFiscalInterfacePeruFaceleUbigeo_dev = "system.fiscalinterface.peru.facele.ubigeo.dev";
        public static string skSystemFiscalInterfacePeruFaceleDir_dev = "system.fiscalinterface.peru.facele.dir.dev";
        public static string skSystemFiscalInterfacePeruFaceleUrbanizacion_dev = "system.fiscalinterface.peru.facele.urbanizacion.dev";
        public static string skSystemFiscalInterfacePeruFaceleProvincia_dev = "system.fiscalinterface.peru.facele.provincia.dev";
        public static string skSystemFiscalInterfacePeruFaceleDpto_dev = "system.fiscalinterface.peru.facele.dpto.dev";
        /// <summary>
        /// The stored key's segment is "distrio" while the field says Distrito. Other code must use
        /// this exact string.
        /// </summary>
        public static string skSystemFiscalInterfacePeruFaceleDistrito_dev = "system.fiscalinterface.peru.facele.distrio.dev";
        public static string skSystemFiscalInterfacePeruFaceleformato_dev = "system.fiscalinterface.peru.facele.formato.dev";
        public static string skSystemFiscalInterfacePeruFaceleDeclarar_dev = "system.fiscalinterface.peru.facele.declarar.dev";
        public static string skSystemFiscalInterfacePeruFaceleConsultar_dev = "system.fiscalinterface.peru.facele.consultar.dev";
        public static string skSystemFiscalInterfacePeruFaceleObtener_dev = "system.fiscalinterface.peru.facele.obtener.dev";
        public static string skSystemFiscalInterfacePeruFaceleBorrador_dev = "system.fiscalinterface.peru.facele.borrador.dev";

        /// <summary>
        /// The four ".pro" keys repeat the action names of the last four ".dev" keys: declarar,
        /// consultar, obtener and borrador.
        /// </summary>
        public static string skSystemFiscalInterfacePeruFaceleDeclarar_pro = "system.fiscalinterface.peru.facele.declarar.pro";
        public static string skSystemFiscalInterfacePeruFaceleConsultar_pro = "system.fiscalinterface.peru.facele.consultar.pro";
        public static string skSystemFiscalInterfacePeruFaceleObtener_pro = "system.fiscalinterface.peru.facele.obtener.pro";
        public static string skSystemFiscalInterfacePeruFaceleBorrador_pro = "system.fiscalinterface.peru.facele.borrador.pro";

        /// <summary>
        /// The airport and topbrands keys here are under ".peru.facele." and are separate from the
        /// same-named keys under ".peru.nubefact.".
        /// </summary>
        public static string skSystemFiscalInterfacePeruFaceleAirport = "system.fiscalinterface.peru.facele.airport";
        public static string skSystemFiscalInterfacePeruFaceleTopBrands = "system.fiscalinterface.peru.facele.topbrands";

        /// <summary>
        /// The enabled flag uses the Spanish "habilitado" and comes last in this group.
        /// </summary>
        public static string skSystemFiscalInterfacePeruFaceleHabilitado = "system.fiscalinterface.peru.facele.habilitado";
        #endregion

        #region Settting Group: Panama Fiscal Settings
        /// <summary>
        /// The Panama keys start with "system.panama", not "system.fiscalinterface".
        /// </summary>
        public static string skSystemFiscalInterfacePanamaSiteckEnabled = "system.panama.siteck.ws.Enabled";
        /// <summary>
        /// Every Panama key sits under "system.panama.siteck.ws." with a capitalized final segment.
        /// The "d..." keys keep their mixed case ("dCorElectEmi", "dCodUbi").
        /// </summary>
        public static string skSystemFiscalInterfacePanamaSiteckURL = "system.panama.siteck.ws.URL";
        public static string skSystemFiscalInterfacePanamaSiteckUsuario = "system.panama.siteck.ws.Usuario";
        public static string skSystemFiscalInterfacePanamaSiteckContrasena = "system.panama.siteck.ws.Contrasena";
        public static string skSystemFiscalInterfacePanamaSiteckAmbiente = "system.panama.siteck.ws.Ambiente";
        public static string skSystemFiscalInterfacePanamaSiteckQR = "system.panama.siteck.ws.QR";
        /// <summary>
        /// The certificate key and its password key are adjacent settings, both stored as plain
        /// values.
        /// </summary>
        public static string skSystemFiscalInterfacePanamaSiteckCertificado = "system.panama.siteck.ws.Certificado";
        public static string skSystemFiscalInterfacePanamaSiteckClaveCertificado = "system.panama.siteck.ws.ClaveCertificado";
        public static string skSystemFiscalInterfacePanamaSiteckEmpresa = "system.panama.siteck.ws.Empresa";
        public static string skSystemFiscalInterfacePanamaSiteckRUC = "system.panama.siteck.ws.RUC";
        public static string skSystemFiscalInterfacePanamaSiteckDV = "system.panama.siteck.ws.DV";
        public static string skSystemFiscalInterfacePanamaSiteckSucursal = "system.panama.siteck.ws.Sucursal";
        public static string skSystemFiscalInterfacePanamaSiteckdCorElectEmi = "system.panama.siteck.ws.dCorElectEmi";
        public static string skSystemFiscalInterfacePanamaSiteckdCoordEm = "system.panama.siteck.ws.dCoordEm";
        public static string skSystemFiscalInterfacePanamaSiteckdCodUbi = "system.panama.siteck.ws.dCodUbi";
        public static string skSystemFiscalInterfacePanamaSiteckdCorreg = "system.panama.siteck.ws.dCorreg";
        public static string skSystemFiscalInterfacePanamaSiteckdDistr = "system.panama.siteck.ws.dDistr";
        public static string skSystemFiscalInterfacePanamaSiteckdProv = "system.panama.siteck.ws.dProv";

        /// <summary>
        /// The three query keys add ".api." under the same prefix and hold a URL, a user and a
        /// password.
        /// </summary>
        public static string skSystemFiscalInterfacePanamaSiteckUrlQry = "system.panama.siteck.ws.api.url";
        public static string skSystemFiscalInterfacePanamaSiteckUserQry = "system.panama.siteck.ws.api.user";
        public static string skSystemFiscalInterfacePanamaSiteckPassQry = "system.panama.siteck.ws.api.pass";
        #endregion

        #region Setting Group: Bolivia Fiscal Settings
        /// <summary>
        /// The Bolivia keys start with "system.bolivia.fiscalinterface", which is the reverse of
        /// the usual order. "Enabled" is capitalized.
        /// </summary>
        public static string skSystemFiscalInterfaceBoliviaGuruSoftEnabled = "system.bolivia.fiscalinterface.gurusoft.Enabled";
        /// <summary>
        /// The production keys end in ambiente, usuario, url and login. The matching dev keys
        /// append ".dev" to the same words.
        /// </summary>
        public static string skSystemFiscalInterfaceBoliviaGuruSoftAmbiente = "system.bolivia.fiscalinterface.gurusoft.ambiente";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftUsuario = "system.bolivia.fiscalinterface.gurusoft.usuario";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftUrl = "system.bolivia.fiscalinterface.gurusoft.url";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftLogin = "system.bolivia.fiscalinterface.gurusoft.login";
        /// <summary>
        /// The three ".dev" keys repeat usuario, url and login. The URL-login and XML/PDF keys
        /// further down each have their own ".dev" twin.
        /// </summary>
        public static string skSystemFiscalInterfaceBoliviaGuruSoftUsuarioDev = "system.bolivia.fiscalinterface.gurusoft.usuario.dev";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftUrlDev = "system.bolivia.fiscalinterface.gurusoft.url.dev";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftLoginDev = "system.bolivia.fiscalinterface.gurusoft.login.dev";
        /// <summary>
        /// The issuer data keys (email, razon social, NIT, leyenda, branch and point-of-sale codes,
        /// activity) have no dev twin.
        /// </summary>
        public static string skSystemFiscalInterfaceBoliviaGuruSoftEmail = "system.bolivia.fiscalinterface.gurusoft.email";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftRazonSocial = "system.bolivia.fiscalinterface.gurusoft.razonsocial";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftNIT = "system.bolivia.fiscalinterface.gurusoft.nit";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftLeyenda = "system.bolivia.fiscalinterface.gurusoft.leyenda";
        /// <summary>
        /// The field names say CodigSucursal and CodigPuntoVenta, while the keys spell
        /// "codigosucursal" and "codigopuntoventa".
        /// </summary>
        public static string skSystemFiscalInterfaceBoliviaGuruSoftCodigSucursal = "system.bolivia.fiscalinterface.gurusoft.codigosucursal";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftCodigPuntoVenta = "system.bolivia.fiscalinterface.gurusoft.codigopuntoventa";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftActividadEconomica = "system.bolivia.fiscalinterface.gurusoft.actividadeconomica";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftUrlLogin = "system.bolivia.fiscalinterface.gurusoft.urllogin";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftUrlLoginDev = "system.bolivia.fiscalinterface.gurusoft.urllogin.dev";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdf = "system.bolivia.fiscalinterface.gurusoft.urlxmlpdf";
        public static string skSystemFiscalInterfaceBoliviaGuruSoftUrlXmlPdfDev = "system.bolivia.fiscalinterface.gurusoft.urlxmlpdf.dev";
        #endregion

        /// <summary>
        /// This key sits directly in the outer region after the Bolivia block closes. The stored
        /// segment is "receiptpriting", which is the string other code must use.
        /// </summary>
        public static string skSystemReceiptPrintingOverridePageSettings = "system.receiptpriting.overridepagesettings";
        #endregion

        #region The Chile AlreVan and Guatemala BriviNex interfaces: the same keys as BlueLine and Infile

        /// <summary>
        /// Each field below is set to an earlier static field's value when the type is initialized.
        /// Because static initializers run in textual order, the source fields must stay declared
        /// above this block, or these fields would start as null.
        /// </summary>
        public static string skSystemFiscalInterfaceChileAlreVanActeco = skSystemFiscalInterfaceChileBlueLineActeco;
        public static string skSystemFiscalInterfaceChileAlreVanCiudadOrigen = skSystemFiscalInterfaceChileBlueLineCiudadOrigen;
        public static string skSystemFiscalInterfaceChileAlreVanCmnaOrigen = skSystemFiscalInterfaceChileBlueLineCmnaOrigen;
        public static string skSystemFiscalInterfaceChileAlreVanDirOrigen = skSystemFiscalInterfaceChileBlueLineDirOrigen;
        /// <summary>
        /// The enabled flag is shared too. Turning on the first Chile interface's setting also
        /// turns on the flag the second Chile interface reads, since both names hold one key
        /// string.
        /// </summary>
        public static string skSystemFiscalInterfaceChileAlreVanEnabled = skSystemFiscalInterfaceChileBlueLineEnabled;
        public static string skSystemFiscalInterfaceChileAlreVanGiroEmis = skSystemFiscalInterfaceChileBlueLineGiroEmis;
        public static string skSystemFiscalInterfaceChileAlreVanRUTEmisor = skSystemFiscalInterfaceChileBlueLineRUTEmisor;
        public static string skSystemFiscalInterfaceChileAlreVanRznSoc = skSystemFiscalInterfaceChileBlueLineRznSoc;
        public static string skSystemFiscalInterfaceChileAlreVanSucursal = skSystemFiscalInterfaceChileBlueLineSucursal;
        /// <summary>
        /// These copies are taken once, at type initialization. If code later reassigns a source
        /// field, the copy keeps the old string.
        /// </summary>
        public static string skSystemFiscalInterfaceChileAlreVanVentaDevolAllowed = skSystemFiscalInterfaceChileBlueLineVentaDevolAllowed;
        /// <summary>
        /// The second Guatemala interface takes its keys from the Guatemala group, in alphabetical
        /// order by field name rather than in the source group's order. Order does not matter here
        /// as long as every source is declared earlier.
        /// </summary>
        public static string skSystemFiscalInterfaceGuatemalaBrivinexAfiliacionIVA = skSystemFiscalInterfaceGuatemalaInfileAfiliacionIVA;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexCodigoEstablecimiento = skSystemFiscalInterfaceGuatemalaInfileCodigoEstablecimiento;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexCodigoPostal = skSystemFiscalInterfaceGuatemalaInfileCodigoPostal;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexCorreoEmisor = skSystemFiscalInterfaceGuatemalaInfileCorreoEmisor;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexDepartamento = skSystemFiscalInterfaceGuatemalaInfileDepartamento;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexDireccion = skSystemFiscalInterfaceGuatemalaInfileDireccion;
        /// <summary>
        /// The log flag is shared in the same way, so enabling logging for one Guatemala interface
        /// enables it for the other.
        /// </summary>
        public static string skSystemFiscalInterfaceGuatemalaBrivinexEnabledLog = skSystemFiscalInterfaceGuatemalaInfileEnabledLog;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexLlaveCert = skSystemFiscalInterfaceGuatemalaInfileLlaveCert;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexLlaveFirma = skSystemFiscalInterfaceGuatemalaInfileLlaveFirma;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexMunicipio = skSystemFiscalInterfaceGuatemalaInfileMunicipio;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexNITEmisor = skSystemFiscalInterfaceGuatemalaInfileNITEmisor;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexNombreComercial = skSystemFiscalInterfaceGuatemalaInfileNombreComercial;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexNombreEmisor = skSystemFiscalInterfaceGuatemalaInfileNombreEmisor;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexPais = skSystemFiscalInterfaceGuatemalaInfilePais;
        public static string skSystemFiscalInterfaceGuatemalaBrivinexUsuarioCert = skSystemFiscalInterfaceGuatemalaInfileUsuarioCert;
        /// <summary>
        /// The last copy completes all 16 Guatemala keys, matching the 16 fields in the source
        /// group.
        /// </summary>
        public static string skSystemFiscalInterfaceGuatemalaBrivinexUsuarioFirma = skSystemFiscalInterfaceGuatemalaInfileUsuarioFirma;
        #endregion
    }
}
