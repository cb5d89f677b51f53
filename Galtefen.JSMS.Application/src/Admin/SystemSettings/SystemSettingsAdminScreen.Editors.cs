/*
 * Moves the screen's settings between the editor controls and two stores: the settings object
 * reached through was (system-wide values under system, per-station values under station) and the
 * PayWare configuration held in _config. objToForm fills the controls, and formToObj copies them
 * back. The save handler commits the iPad printer grid, writes the logout values, calls formToObj
 * and only then stores the whole _config under "cci.paywareInterface" before closing. The other
 * handlers run an SMTP test with the unsaved values, fill the default-terminal list from
 * _config.terminals, edit the iPad printer list, switch and store the skin at once, and warn that
 * a language change needs a restart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;
using DevExpress.Skins;
using DevExpress.UserSkins;


using Galtefen.Charm.Objects;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Printers;
using Galtefen.JSMS.Business.CreditCardProcessing.PayWare;

namespace Galtefen.JSMS.Application.Admin.SystemSettings
{
	public partial class SystemSettingsAdminScreen : DevExpress.XtraEditors.XtraForm
	{
		/// <summary>
		/// Reads every value from the settings store and _config into the controls. Nothing is
		/// written here, so the form shows stored values until formToObj runs.
		/// </summary>
		public void objToForm()
		{
			txtSMTPServer.EditValue = was.settings.system["system.smtp.server.address"];
			txtSMTPPort.EditValue = was.settings.system["system.smtp.server.port"];
			txtSMTPUser.EditValue = was.settings.system["system.smtp.server.user"];
			txtSMTPPassword.EditValue = was.settings.system["system.smtp.server.password"];
			// The match is case-insensitive. "True" or "TRUE" checks the box, and any other text,
			// such as "1" or "yes", leaves it unchecked.
			ckSmtpSSL.Checked = ((was.settings.system["system.smtp.server.ssl"]).ToLower() == "true");

			ckStoreREceiptEmail.Checked = (was.settings.system["system.receipt.email.allow"].ToLower() == "true");
			txtStoreReceiptSubject.EditValue = was.settings.system["system.receipt.email.subject"];
			txtRECEIPTFromAddress.EditValue = was.settings.system["system.receipt.email.from"];
			recReceiptEmail.Text = was.settings.system["system.receipt.email.text"];
			txtAttachmentFileName.EditValue = was.settings.system["system.receipt.email.attachmentfilename"];

			// The receipt printer is a station setting, so each station keeps its own choice.
			// formToObj writes it back as the selected item's text, or as an empty string if
			// nothing is selected.
			leReceiptPrinter.SelectedItem = was.settings.station["station.defaultreceiptprinter"];

			txtUsername.Text = was.settings.station["station.autologin.user"];
			txtPassword.Text = was.settings.station["station.autologin.password"];

			// These PayWare server fields live on _config, not in the settings store. formToObj
			// copies them back to _config, and they reach storage only when the save handler
			// stores _config as a whole.
			txtClientId.Text = _config.serverDetail.clientId;
			txtIPAddress.Text = _config.serverDetail.ipAddress;
			txtPassword2.Text = _config.serverDetail.userPw;
			txtPort.Text = _config.serverDetail.port;
			txtUserName2.Text = _config.serverDetail.userId;
			ckTestMode.Checked = _config.serverDetail.testMode;
			ckPaywareCreditOnly.Checked = _config.creditCardOnly;


			// Both PayWare switches are read through getSettingAsBool with true as the second
			// argument, unlike the tax-inclusive and ProfitPoint switches further down, which pass
			// false.
			ckEnablePaywareInterface.Checked = was.settings.system.getSettingAsBool("cci.paywareInterface.enabled", true);
            ckEnablePaywareTerminals.Checked = was.settings.system.getSettingAsBool("cci.paywareInterface.terminalsEnabled", true);

            // BindingList wraps the list it is given without copying it. Rows added or edited in
            // the terminal grid therefore change _config.terminals directly and are saved along
            // with _config.
            gcTerminals.DataSource = new BindingList<paywareTerminalConfig>(_config.terminals);

			// Only the text is set here. The drop-down items are built later, each time the
			// control is entered, from the current terminal codes.
			comboBoxEdit1.Text = was.settings.station["station.cci.paywareInterface.defaultTerminal"];

			lkLocations.EditValue = was.settings.station[Galtefen.JSMS.Business.Constants.SettingKeys.skStationDefaultLocation];
			lkLogins.EditValue = was.settings.system["system.website.commision.login"];
			// When the station value is empty, the checkbox keeps its designer state. Otherwise
			// Convert.ToBoolean accepts only "True" or "False" in any letter case and throws
			// FormatException on other text.
			if (!string.IsNullOrEmpty(was.settings.station[Galtefen.JSMS.Business.Constants.SettingKeys.skStationShowLocationPopup]))
			{ 
				chkLocationPopup.Checked=Convert.ToBoolean(was.settings.station[Galtefen.JSMS.Business.Constants.SettingKeys.skStationShowLocationPopup]); 
			}
			txtStoreName.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemStoreName];
			txtStoreAddress1.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemStoreAddress1];
			txtStoreCityStateZip.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemStoreCityStateZip];
			txtStorePhone.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemStorePhone];
			txtCompanyName.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCompanyName];
			txtCompanyTaxCode.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCompanyTaxCode];
			// These three keys are converted with no emptiness check. A null string gives false,
			// while an empty or non-boolean string throws FormatException.
			chkGiftCardAutoCreate.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skGiftCardAutoCreate]);
			ckDUNSCheck.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skGiftCardDUNSCheck]);
			chkExternalCreditCardProcessing.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skExternalCCProcess]);
			// Each guarded key below falls back to a fixed value when its setting is empty. The
			// fallback is true for phone formatting, EDI deletion, gift receipts, postal code and
			// province, and false for showing the client id.
			if (!string.IsNullOrEmpty(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skFormatUSPhone]))
			{
				chkFormat.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skFormatUSPhone]);
			}
			else
			{
				chkFormat.Checked = true;
			}
			chkShowVendorCost.Checked = was.settings.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skShowVendorCostOnPORO, true);
			txtLocationId.Text = was.settings.system["system.locationId"].ToString();

			if (!string.IsNullOrEmpty(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skDeleteEDIFiles]))
			{
				chkEDI.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skDeleteEDIFiles]);
			}
			else
			{
				chkEDI.Checked = true;
			}
			if (!string.IsNullOrEmpty(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemInvoiceShowGiftReceipt]))
			{
				chkGiftReceipt.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemInvoiceShowGiftReceipt]);
			}
			else
			{
				chkGiftReceipt.Checked = true;
			}
			if (!string.IsNullOrEmpty(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerShowClientId]))
			{
				chkClientId.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerShowClientId]);
			}
			else
			{
				chkClientId.Checked = false;
			}

			if (!string.IsNullOrEmpty(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerRequirePostalCode]))
			{
				chkPostalCodeReq.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerRequirePostalCode]);
			}
			else
			{
				chkPostalCodeReq.Checked = true;
			}

			if (!string.IsNullOrEmpty(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerRequireProvince]))
			{
				chkPrvionceReq.Checked = Convert.ToBoolean(was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerRequireProvince]);
			}
			else
			{
				chkPrvionceReq.Checked = true;
			}

			cmbLanguage.Text = was.settings.system["system.language"];

			ckBookSheetViewShowTaxInclusivePricing.Checked = was.settings.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemBooksViewPriceTaxInclusive, false);

			ckCharmGiftCardsEnabled.Checked = was.settings.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderCharmEnabled, true);

			// These ProfitPoint controls take free text despite their ck prefix, and formToObj
			// writes them back through the indexer as plain strings.
			ckProfitPointAuth.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointAuth];
			ckProfitPointClientId.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointClientId];
			ckProfitPointLocationId.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointLocationId];
			ckProfitPointPassword.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointPassword];
			ckProfitPointSystemId.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointSystemId];
			ckProfitPointTerminalId.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointTerminalId];
			ckProfitPointEnabled.Checked = was.settings.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointEnabled, false);

			txtPOSCode.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemPosCode];
			txtPOSName.Text = was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemPosName];

			ckUseDecimalTimeTimeSheetTotal.Checked = was.settings.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemReportsEmployeeTimeSheetUseDecimalTime, false);
			ckTimeSheet24hTime.Checked = was.settings.system.getSettingAsBool(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemReportsEmployeeTimeSheetUse24hTime, false);

			ckPreselectFullPay.Checked = was.settings.system.getSettingAsBool("system.invoice.preselect.mustbepaidfull", false);
		}

		/// <summary>
		/// ASCIIEncoding turns each character into one byte. Any character above 127 becomes 0x3F
		/// ('?'), so "café" yields four bytes, the last being 0x3F.
		/// </summary>
		public byte[] ConvertStringToByteArray(string str)
		{
			// Using ASCIIEncoding
			return (new ASCIIEncoding()).GetBytes(str);
		}

        /// <summary>
        /// Writes the controls back in the reverse direction of objToForm. Booleans are passed
        /// either as bool or as Checked.ToString(), which gives "True" or "False", the form that
        /// Convert.ToBoolean reads back in objToForm.
        /// </summary>
        public void formToObj()
        {
			was.settings.system.setSetting("system.smtp.server.address", txtSMTPServer.EditValue);
			was.settings.system.setSetting("system.smtp.server.port", txtSMTPPort.EditValue);
			was.settings.system.setSetting("system.smtp.server.user", txtSMTPUser.EditValue);
			was.settings.system.setSetting("system.smtp.server.password", txtSMTPPassword.EditValue);
			was.settings.system.setSetting("system.smtp.server.ssl", ckSmtpSSL.Checked);

			was.settings.system.setSetting("system.receipt.email.allow", ckStoreREceiptEmail.Checked);
			was.settings.system.setSetting("system.receipt.email.subject", txtStoreReceiptSubject.EditValue);
			was.settings.system.setSetting("system.receipt.email.from", txtRECEIPTFromAddress.EditValue);
			was.settings.system.setSetting("system.receipt.email.text", recReceiptEmail.Text);
			was.settings.system.setSetting("system.receipt.email.attachmentfilename", txtAttachmentFileName.EditValue);

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemStoreName, txtStoreName.Text);
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemStorePhone, txtStorePhone.Text);
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemStoreCityStateZip, txtStoreCityStateZip.Text);
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemStoreAddress1, txtStoreAddress1.Text);
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCompanyName, txtCompanyName.Text);
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCompanyTaxCode, txtCompanyTaxCode.Text);
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemBooksViewPriceTaxInclusive, ckBookSheetViewShowTaxInclusivePricing.Checked);

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skFormatUSPhone, chkFormat.Checked.ToString());
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skDeleteEDIFiles, chkEDI.Checked.ToString());

			// An empty string is stored when no printer is selected, so the station setting is
			// cleared rather than left with its old value.
			if (leReceiptPrinter.SelectedItem != null)
			{

					was.settings.station["station.defaultreceiptprinter"] = leReceiptPrinter.SelectedItem.ToString();

			}
			else
			{
				was.settings.station["station.defaultreceiptprinter"] = "";
			}

			// The auto-login user name is trimmed, but the password is stored exactly as typed,
			// because spaces may be part of it.
			was.settings.station["station.autologin.user"] = txtUsername.Text.ToString().Trim();
			was.settings.station["station.autologin.password"] = txtPassword.Text.ToString();

			// These assignments change only the in-memory _config. The save handler must store
			// _config after this method runs, or these edits are lost.
			_config.serverDetail.clientId = txtClientId.Text;
			_config.serverDetail.ipAddress = txtIPAddress.Text;
			_config.serverDetail.userPw = txtPassword2.Text;
			_config.serverDetail.port = txtPort.Text;
			_config.serverDetail.userId = txtUserName2.Text;
			_config.serverDetail.testMode = ckTestMode.Checked;
			_config.creditCardOnly = ckPaywareCreditOnly.Checked;

			// The default terminal is stored per station, while the terminal list itself travels
			// inside _config.
			was.settings.station["station.cci.paywareInterface.defaultTerminal"] = comboBoxEdit1.Text;

			was.settings.system.setSetting("cci.paywareInterface.enabled", ckEnablePaywareInterface.Checked);
			was.settings.system.setSetting("cci.paywareInterface.terminalsEnabled", ckEnablePaywareTerminals.Checked);

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skExternalCCProcess, chkExternalCreditCardProcessing.Checked);

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skShowVendorCostOnPORO, chkShowVendorCost.Checked);

			was.settings.system.setSetting("system.website.service.password", txtPassword3.Text);
			was.settings.system.setSetting("system.website.service.username", txtUsername3.Text);
			was.settings.system.setSetting("system.website.service.url", txtUrl.Text);
            
			// The auto-logout flag, the location popup and the default location are station
			// settings, stored as the text of each control's EditValue.
			was.settings.station["station.autologout.disable"] = chkDisableAutoLogout.EditValue.ToString();

			was.settings.station[Galtefen.JSMS.Business.Constants.SettingKeys.skStationShowLocationPopup] = chkLocationPopup.EditValue.ToString();
			was.settings.station[Galtefen.JSMS.Business.Constants.SettingKeys.skStationDefaultLocation] = lkLocations.EditValue.ToString();
			was.settings.system.setSetting("system.website.commision.login", lkLogins.EditValue.ToString());

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skGiftCardAutoCreate, chkGiftCardAutoCreate.Checked.ToString());
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skGiftCardDUNSCheck, ckDUNSCheck.Checked.ToString());

			// txtLocationId is read through EditValue here, while objToForm fills it through Text.
			was.settings.system.setSetting("system.locationId", txtLocationId.EditValue.ToString());

			// The new language is stored here but only takes effect after a restart, as the
			// selection-changed handler tells the user.
			was.settings.system.setSetting("system.language", cmbLanguage.EditValue.ToString());

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerShowClientId, chkClientId.Checked.ToString());

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemInvoiceShowGiftReceipt, chkGiftReceipt.Checked.ToString());

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerRequirePostalCode, chkPostalCodeReq.Checked.ToString());

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemCustomerRequireProvince, chkPrvionceReq.Checked.ToString());

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderCharmEnabled, ckCharmGiftCardsEnabled.Checked);

			// The ProfitPoint strings go through the indexer, while their enabled switch on the
			// next lines goes through setSetting as a bool.
			was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointAuth] = ckProfitPointAuth.Text;
			was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointClientId] = ckProfitPointClientId.Text;
			was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointLocationId] = ckProfitPointLocationId.Text;
			was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointPassword] = ckProfitPointPassword.Text;
			was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointSystemId] = ckProfitPointSystemId.Text;
			was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointTerminalId] = ckProfitPointTerminalId.Text;
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemGiftCardProviderProfitPointEnabled, ckProfitPointEnabled.Checked);

			was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemPosCode] = txtPOSCode.Text;
			was.settings.system[Galtefen.JSMS.Business.Constants.SettingKeys.skSystemPosName] = txtPOSName.Text;

			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemReportsEmployeeTimeSheetUseDecimalTime, ckUseDecimalTimeTimeSheetTotal.Checked);
			was.settings.system.setSetting(Galtefen.JSMS.Business.Constants.SettingKeys.skSystemReportsEmployeeTimeSheetUse24hTime, ckTimeSheet24hTime.Checked);

			was.settings.system.setSetting("system.invoice.preselect.mustbepaidfull", ckPreselectFullPay.Checked);
		}


		/// <summary>
		/// The steps run in a fixed order. CloseEditor and UpdateCurrentRow first commit any cell
		/// still being edited in the printer grid, so the stored list includes it. Then the logout
		/// values are written, formToObj copies the controls into the store and into _config, and
		/// _config is serialized after that so it carries those PayWare edits.
		/// </summary>
		private void simpleButton1_Click(object sender, System.EventArgs e)
		{
    
			this.gvPrinters.CloseEditor();
			this.gvPrinters.UpdateCurrentRow();
			was.settings.system.setSetting<iPadPrinterInterfaceConfig>("iPad.printers.associated", this.iPadPrinters);
			
            

			// The spin values and the auto-logout flag are written as their string forms.
			was.settings.system.setSetting("system.logout.maxtimeout", spinMaxTime.EditValue.ToString());
			was.settings.system.setSetting("system.logout.resumetime", spinWarningTime.EditValue.ToString());
			was.settings.system.setSetting("system.logout.auto", chkAutoLogout.Checked.ToString());

   

			formToObj();

			was.settings.system.setSetting<paywareInterfaceConfig>("cci.paywareInterface", _config);


			Close();
		}

		/// <summary>
		/// Closes without calling formToObj, so control edits are dropped. Skin choices are an
		/// exception: OnSkinClick has already stored them.
		/// </summary>
		private void simpleButton2_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Tests with the current, unsaved control values rather than the stored settings, so a
		/// server can be checked before saving.
		/// </summary>
		private void sbTest_Click(object sender, EventArgs e)
		{
			TestSmtpServerForm t = new TestSmtpServerForm(was);
			t.smtpServer = txtSMTPServer.Text;
			t.smtpPassword = txtSMTPPassword.Text;
			try
			{
				// A port that is not a valid integer stops the test and the user is told.
				t.smtpPort = Convert.ToInt32(txtSMTPPort.Text);
			}
			catch
			{
				// An empty port field, or text such as "25a", lands here and no dialog is shown.
				XtraMessageBox.Show("Please enter a valid SMTP port number.");
				return;
			};
			// The password is assigned a second time, with the same value as above.
			t.smtpUser = txtSMTPUser.Text;
			t.smtpPassword = txtSMTPPassword.Text;
			t.useSSL = ckSmtpSSL.Checked;
			t.ShowDialog();
		}

		/// <summary>
		/// The items are cleared and rebuilt on every entry, so the list matches terminal grid
		/// edits made since the form opened without repeating codes. For example, terminals with
		/// codes A and B give exactly two items.
		/// </summary>
		private void comboBoxEdit1_Enter(object sender, EventArgs e)
		{
			this.comboBoxEdit1.Properties.Items.Clear();

			foreach (paywareTerminalConfig ptc in _config.terminals)
			{
				this.comboBoxEdit1.Properties.Items.Add(ptc.code);
			}
		}

		/// <summary>
		/// AddNew appends a default iPadPrinterConfig to the bound list, and the grid shows it as a
		/// new row.
		/// </summary>
		private void btnAddiPadPrinter_Click(object sender, EventArgs e)
		{
			(this.gcPrinters.DataSource as BindingList<iPadPrinterConfig>).AddNew();
		}

		/// <summary>
		/// When no row has focus, the cast gives null. BindingList.Remove then finds nothing and
		/// the list stays the same.
		/// </summary>
		private void btnDeleteiPadPrinter_Click(object sender, EventArgs e)
		{
			(this.gcPrinters.DataSource as BindingList<iPadPrinterConfig>).Remove(this.gvPrinters.GetFocusedRow() as iPadPrinterConfig);
		}
		/// <summary>
		/// Adds one menu item per installed skin, captioned skinMask followed by the skin name.
		/// OnSkinClick strips skinMask from the caption to get the name back. The button caption
		/// shows the skin that is active when the form opens.
		/// </summary>
		public void InitSkins(string skinName)
		{
			foreach (SkinContainer cnt in SkinManager.Default.Skins)
			{
				BarItem item = new BarButtonItem(barManager1, skinMask + cnt.SkinName);
				popupMenuSkins.AddItem(item);
				item.ItemClick += new ItemClickEventHandler(OnSkinClick);
			}
			this.dropDownButton1.Text = @"Skin: " + skinName;

		}
		void OnSkinClick(object sender, ItemClickEventArgs e)
		{
			// Replace removes every occurrence of skinMask, not only the leading one.
			string skinCaption = e.Item.Caption.Replace(skinMask, "");
			// The skin is applied application-wide through the default look-and-feel, and the bar
			// manager is set to skin painting so the menus follow it.
			DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(skinCaption);
			barManager1.GetController().PaintStyleName = "Skin";
			this.dropDownButton1.Text = @"Skin: " + skinCaption;
			// The skin is stored at once, outside formToObj, so it persists even if the form is
			// closed with the cancel button.
			was.settings.system.setSetting("system.styles.stylename", skinCaption);
		}

		private void ckTestMode_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Compares the stored language with the new selection, so nothing is shown when the two
		/// match. The message language follows the stored value, not the new one: changing from
		/// "en" to "es" shows the English text. A stored code other than en, es, de or da shows no
		/// message.
		/// </summary>
		private void cmbLanguage_SelectedValueChanged(object sender, EventArgs e)
		{
			if (Convert.ToString(was.settings.system["system.language"]) != cmbLanguage.EditValue.ToString())
			{
				if (Convert.ToString(was.settings.system["system.language"]) == "en")
				{
					XtraMessageBox.Show("Please Restart the Charm System for the Language Changes to take Affect");
				}
				else if (Convert.ToString(was.settings.system["system.language"]) == "es")
				{
					XtraMessageBox.Show("Por favor, reinicie el sistema Charm para los cambios surtan afectan.");
				}
				else if (Convert.ToString(was.settings.system["system.language"]) == "de")
				{
					XtraMessageBox.Show("Bitte starten Sie das Charm-System für die Sprache Änderungen wirksam werden.");
				}
				else if (Convert.ToString(was.settings.system["system.language"]) == "da")
				{
					XtraMessageBox.Show("Venligst Genstart Charm System for det sprog, ændringerne træder i kraft.");
				}
			}

		}

		/// <summary>
		/// Disposes the designer's component container when it exists, then lets the base form
		/// release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}

}
