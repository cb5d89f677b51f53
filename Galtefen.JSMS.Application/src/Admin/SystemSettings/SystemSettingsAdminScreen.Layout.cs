/*
 * Applies localized resource values, event handlers and layout positions to this settings form's
 * controls.
 */
using System;

namespace Galtefen.JSMS.Application.Admin.SystemSettings
{
    public partial class SystemSettingsAdminScreen : DevExpress.XtraEditors.XtraForm
    {
        private void InitializeComponentPart3()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemSettingsAdminScreen));
            repositoryItemTextEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit3.Mask.EditMask = resources.GetString("repositoryItemTextEdit3.Mask.EditMask");
            repositoryItemTextEdit3.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit3.Mask.MaskType");
            repositoryItemTextEdit3.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemTextEdit3.Mask.UseMaskAsDisplayFormat");
            repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            resources.ApplyResources(colScreenDelay, "colScreenDelay");
            colScreenDelay.ColumnEdit = repositoryItemTextEdit1;
            colScreenDelay.FieldName = "screenDelay";
            colScreenDelay.Name = "colScreenDelay";
            colScreenDelay.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
            resources.ApplyResources(repositoryItemTextEdit1, "repositoryItemTextEdit1");
            repositoryItemTextEdit1.Mask.EditMask = resources.GetString("repositoryItemTextEdit1.Mask.EditMask");
            repositoryItemTextEdit1.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("repositoryItemTextEdit1.Mask.MaskType");
            repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat = (bool)resources.GetObject("repositoryItemTextEdit1.Mask.UseMaskAsDisplayFormat");
            repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            resources.ApplyResources(colScreens, "colScreens");
            colScreens.ColumnEdit = repositoryItemTextEdit2;
            colScreens.FieldName = "screens";
            colScreens.Name = "colScreens";
            colScreens.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
            resources.ApplyResources(repositoryItemTextEdit2, "repositoryItemTextEdit2");
            repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            resources.ApplyResources(colAcceptDebit, "colAcceptDebit");
            colAcceptDebit.ColumnEdit = repositoryItemCheckEdit1;
            colAcceptDebit.FieldName = "acceptDebit";
            colAcceptDebit.Name = "colAcceptDebit";
            colAcceptDebit.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
            resources.ApplyResources(repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            resources.ApplyResources(gcTerminalType, "gcTerminalType");
            gcTerminalType.ColumnEdit = repositoryItemLookUpEdit1;
            gcTerminalType.FieldName = "terminalType";
            gcTerminalType.Name = "gcTerminalType";
            gcTerminalType.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] { new DevExpress.XtraGrid.GridColumnSummaryItem() });
            resources.ApplyResources(repositoryItemLookUpEdit1, "repositoryItemLookUpEdit1");
            repositoryItemLookUpEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("repositoryItemLookUpEdit1.Buttons")) });
            repositoryItemLookUpEdit1.DisplayMember = "description";
            repositoryItemLookUpEdit1.Name = "repositoryItemLookUpEdit1";
            repositoryItemLookUpEdit1.ValueMember = "code";
            resources.ApplyResources(txtPassword2, "txtPassword2");
            txtPassword2.Name = "txtPassword2";
            txtPassword2.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtPassword2.StyleController = layoutControl1;
            resources.ApplyResources(txtUserName2, "txtUserName2");
            txtUserName2.Name = "txtUserName2";
            txtUserName2.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtUserName2.StyleController = layoutControl1;
            resources.ApplyResources(txtClientId, "txtClientId");
            txtClientId.Name = "txtClientId";
            txtClientId.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtClientId.StyleController = layoutControl1;
            resources.ApplyResources(ckTestMode, "ckTestMode");
            ckTestMode.Name = "ckTestMode";
            ckTestMode.Properties.Caption = resources.GetString("ckTestMode.Properties.Caption");
            ckTestMode.Properties.DisplayValueChecked = resources.GetString("ckTestMode.Properties.DisplayValueChecked");
            ckTestMode.Properties.DisplayValueGrayed = resources.GetString("ckTestMode.Properties.DisplayValueGrayed");
            ckTestMode.Properties.DisplayValueUnchecked = resources.GetString("ckTestMode.Properties.DisplayValueUnchecked");
            ckTestMode.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("ckTestMode.Properties.GlyphVerticalAlignment");
            ckTestMode.StyleController = layoutControl1;
            ckTestMode.CheckedChanged += new System.EventHandler(ckTestMode_CheckedChanged);
            resources.ApplyResources(txtPort, "txtPort");
            txtPort.Name = "txtPort";
            txtPort.Properties.Mask.EditMask = resources.GetString("txtPort.Properties.Mask.EditMask");
            txtPort.Properties.Mask.MaskType = (DevExpress.XtraEditors.Mask.MaskType)resources.GetObject("txtPort.Properties.Mask.MaskType");
            txtPort.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtPort.StyleController = layoutControl1;
            resources.ApplyResources(txtIPAddress, "txtIPAddress");
            txtIPAddress.Name = "txtIPAddress";
            txtIPAddress.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtIPAddress.StyleController = layoutControl1;
            resources.ApplyResources(comboBoxEdit1, "comboBoxEdit1");
            comboBoxEdit1.Name = "comboBoxEdit1";
            comboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("comboBoxEdit1.Properties.Buttons")) });
            comboBoxEdit1.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            comboBoxEdit1.StyleController = layoutControl1;
            comboBoxEdit1.Enter += new System.EventHandler(comboBoxEdit1_Enter);
            resources.ApplyResources(leReceiptPrinter, "leReceiptPrinter");
            leReceiptPrinter.Name = "leReceiptPrinter";
            leReceiptPrinter.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            leReceiptPrinter.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("leReceiptPrinter.Properties.Buttons")) });
            leReceiptPrinter.Properties.NullText = resources.GetString("leReceiptPrinter.Properties.NullText");
            leReceiptPrinter.Properties.PopupSizeable = true;
            leReceiptPrinter.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            leReceiptPrinter.StyleController = layoutControl1;
            resources.ApplyResources(txtPassword, "txtPassword");
            txtPassword.Name = "txtPassword";
            txtPassword.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtPassword.StyleController = layoutControl1;
            resources.ApplyResources(txtUsername, "txtUsername");
            txtUsername.Name = "txtUsername";
            txtUsername.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtUsername.StyleController = layoutControl1;
            resources.ApplyResources(txtAttachmentFileName, "txtAttachmentFileName");
            txtAttachmentFileName.Name = "txtAttachmentFileName";
            txtAttachmentFileName.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtAttachmentFileName.StyleController = layoutControl1;
            resources.ApplyResources(ckSmtpSSL, "ckSmtpSSL");
            ckSmtpSSL.Name = "ckSmtpSSL";
            ckSmtpSSL.Properties.Caption = resources.GetString("ckSmtpSSL.Properties.Caption");
            ckSmtpSSL.Properties.DisplayValueChecked = resources.GetString("ckSmtpSSL.Properties.DisplayValueChecked");
            ckSmtpSSL.Properties.DisplayValueGrayed = resources.GetString("ckSmtpSSL.Properties.DisplayValueGrayed");
            ckSmtpSSL.Properties.DisplayValueUnchecked = resources.GetString("ckSmtpSSL.Properties.DisplayValueUnchecked");
            ckSmtpSSL.Properties.GlyphVerticalAlignment = (DevExpress.Utils.VertAlignment)resources.GetObject("ckSmtpSSL.Properties.GlyphVerticalAlignment");
            ckSmtpSSL.StyleController = layoutControl1;
            resources.ApplyResources(txtSMTPPort, "txtSMTPPort");
            txtSMTPPort.Name = "txtSMTPPort";
            txtSMTPPort.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtSMTPPort.StyleController = layoutControl1;
            resources.ApplyResources(simpleButton2, "simpleButton2");
            simpleButton2.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Cancel_12;
            simpleButton2.Name = "simpleButton2";
            simpleButton2.StyleController = layoutControl1;
            simpleButton2.Click += new System.EventHandler(simpleButton2_Click);
            resources.ApplyResources(sbTest, "sbTest");
            sbTest.Name = "sbTest";
            sbTest.StyleController = layoutControl1;
            sbTest.Click += new System.EventHandler(sbTest_Click);
            resources.ApplyResources(simpleButton1, "simpleButton1");
            simpleButton1.ImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.save_16;
            simpleButton1.Name = "simpleButton1";
            simpleButton1.StyleController = layoutControl1;
            simpleButton1.Click += new System.EventHandler(simpleButton1_Click);
            resources.ApplyResources(ckStoreREceiptEmail, "ckStoreREceiptEmail");
            ckStoreREceiptEmail.Name = "ckStoreREceiptEmail";
            ckStoreREceiptEmail.UseVisualStyleBackColor = true;
            resources.ApplyResources(txtStoreReceiptSubject, "txtStoreReceiptSubject");
            txtStoreReceiptSubject.Name = "txtStoreReceiptSubject";
            txtStoreReceiptSubject.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtStoreReceiptSubject.StyleController = layoutControl1;
            resources.ApplyResources(txtSMTPUser, "txtSMTPUser");
            txtSMTPUser.Name = "txtSMTPUser";
            txtSMTPUser.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtSMTPUser.StyleController = layoutControl1;
            resources.ApplyResources(txtRECEIPTFromAddress, "txtRECEIPTFromAddress");
            txtRECEIPTFromAddress.Name = "txtRECEIPTFromAddress";
            txtRECEIPTFromAddress.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtRECEIPTFromAddress.StyleController = layoutControl1;
            resources.ApplyResources(txtSMTPServer, "txtSMTPServer");
            txtSMTPServer.Name = "txtSMTPServer";
            txtSMTPServer.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtSMTPServer.StyleController = layoutControl1;
            resources.ApplyResources(txtSMTPPassword, "txtSMTPPassword");
            txtSMTPPassword.Name = "txtSMTPPassword";
            txtSMTPPassword.Properties.ShowNullValuePrompt = DevExpress.XtraEditors.ShowNullValuePromptOptions.EmptyValue | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused;
            txtSMTPPassword.StyleController = layoutControl1;
            resources.ApplyResources(layoutControlGroup1, "layoutControlGroup1");
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem7, layoutControlItem8, emptySpaceItem2, tcgSystemSettings });
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Size = new System.Drawing.Size(1080, 849);
            layoutControlGroup1.TextVisible = false;
            resources.ApplyResources(layoutControlItem7, "layoutControlItem7");
            layoutControlItem7.Control = simpleButton1;
            layoutControlItem7.Location = new System.Drawing.Point(963, 0);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(97, 26);
            layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem7.TextVisible = false;
            resources.ApplyResources(layoutControlItem8, "layoutControlItem8");
            layoutControlItem8.Control = simpleButton2;
            layoutControlItem8.Location = new System.Drawing.Point(869, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(94, 26);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            resources.ApplyResources(emptySpaceItem2, "emptySpaceItem2");
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(869, 26);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(tcgSystemSettings, "tcgSystemSettings");
            tcgSystemSettings.Location = new System.Drawing.Point(0, 26);
            tcgSystemSettings.Name = "tcgSystemSettings";
            tcgSystemSettings.SelectedTabPage = layoutControlGroup15;
            tcgSystemSettings.Size = new System.Drawing.Size(1060, 803);
            tcgSystemSettings.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup15, layoutControlGroup2, layoutControlGroup5, layoutControlGroup6, layoutControlGroup7 });
            resources.ApplyResources(layoutControlGroup15, "layoutControlGroup15");
            layoutControlGroup15.CaptionImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.SystemSettings_16;
            layoutControlGroup15.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup16, layoutControlGroup17, layoutControlGroup20, lcgGiftCertificates, lcgInternationalSettings, layoutControlGroup18 });
            layoutControlGroup15.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup15.Name = "layoutControlGroup15";
            layoutControlGroup15.Size = new System.Drawing.Size(1036, 753);
            resources.ApplyResources(layoutControlGroup16, "layoutControlGroup16");
            layoutControlGroup16.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem27, emptySpaceItem10 });
            layoutControlGroup16.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup16.Name = "layoutControlGroup16";
            layoutControlGroup16.Size = new System.Drawing.Size(518, 71);
            resources.ApplyResources(layoutControlItem27, "layoutControlItem27");
            layoutControlItem27.Control = dropDownButton1;
            layoutControlItem27.Location = new System.Drawing.Point(0, 0);
            layoutControlItem27.Name = "layoutControlItem27";
            layoutControlItem27.Size = new System.Drawing.Size(374, 26);
            layoutControlItem27.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(emptySpaceItem10, "emptySpaceItem10");
            emptySpaceItem10.AllowHotTrack = false;
            emptySpaceItem10.Location = new System.Drawing.Point(374, 0);
            emptySpaceItem10.Name = "emptySpaceItem10";
            emptySpaceItem10.Size = new System.Drawing.Size(120, 26);
            emptySpaceItem10.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(layoutControlGroup17, "layoutControlGroup17");
            layoutControlGroup17.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { emptySpaceItem11, layoutControlItem28, layoutControlItem29, layoutControlItem30, lciWebOrderCommisonLogin });
            layoutControlGroup17.Location = new System.Drawing.Point(0, 71);
            layoutControlGroup17.Name = "layoutControlGroup17";
            layoutControlGroup17.Size = new System.Drawing.Size(518, 182);
            resources.ApplyResources(emptySpaceItem11, "emptySpaceItem11");
            emptySpaceItem11.AllowHotTrack = false;
            emptySpaceItem11.Location = new System.Drawing.Point(0, 96);
            emptySpaceItem11.Name = "emptySpaceItem11";
            emptySpaceItem11.Size = new System.Drawing.Size(494, 41);
            emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(layoutControlItem28, "layoutControlItem28");
            layoutControlItem28.Control = txtUrl;
            layoutControlItem28.Location = new System.Drawing.Point(0, 0);
            layoutControlItem28.Name = "layoutControlItem28";
            layoutControlItem28.Size = new System.Drawing.Size(494, 24);
            layoutControlItem28.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem29, "layoutControlItem29");
            layoutControlItem29.Control = txtUsername3;
            layoutControlItem29.Location = new System.Drawing.Point(0, 24);
            layoutControlItem29.Name = "layoutControlItem29";
            layoutControlItem29.Size = new System.Drawing.Size(494, 24);
            layoutControlItem29.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem30, "layoutControlItem30");
            layoutControlItem30.Control = txtPassword3;
            layoutControlItem30.Location = new System.Drawing.Point(0, 48);
            layoutControlItem30.Name = "layoutControlItem30";
            layoutControlItem30.Size = new System.Drawing.Size(494, 24);
            layoutControlItem30.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(lciWebOrderCommisonLogin, "lciWebOrderCommisonLogin");
            lciWebOrderCommisonLogin.Control = lkLogins;
            lciWebOrderCommisonLogin.Location = new System.Drawing.Point(0, 72);
            lciWebOrderCommisonLogin.Name = "lciWebOrderCommisonLogin";
            lciWebOrderCommisonLogin.Size = new System.Drawing.Size(494, 24);
            lciWebOrderCommisonLogin.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlGroup20, "layoutControlGroup20");
            layoutControlGroup20.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup29, layoutControlGroup30 });
            layoutControlGroup20.Location = new System.Drawing.Point(0, 543);
            layoutControlGroup20.Name = "layoutControlGroup20";
            layoutControlGroup20.Size = new System.Drawing.Size(1036, 210);
            resources.ApplyResources(layoutControlGroup29, "layoutControlGroup29");
            layoutControlGroup29.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem38, lciStoreAddress1, layoutControlItem41, layoutControlItem42, layoutControlItem71, layoutControlItem72 });
            layoutControlGroup29.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup29.Name = "layoutControlGroup29";
            layoutControlGroup29.Size = new System.Drawing.Size(572, 165);
            resources.ApplyResources(layoutControlItem38, "layoutControlItem38");
            layoutControlItem38.Control = txtStoreName;
            layoutControlItem38.Location = new System.Drawing.Point(0, 0);
            layoutControlItem38.Name = "layoutControlItem38";
            layoutControlItem38.Size = new System.Drawing.Size(548, 24);
            layoutControlItem38.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(lciStoreAddress1, "lciStoreAddress1");
            lciStoreAddress1.Control = txtStoreAddress1;
            lciStoreAddress1.Location = new System.Drawing.Point(0, 24);
            lciStoreAddress1.Name = "lciStoreAddress1";
            lciStoreAddress1.Size = new System.Drawing.Size(548, 24);
            lciStoreAddress1.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem41, "layoutControlItem41");
            layoutControlItem41.Control = txtStoreCityStateZip;
            layoutControlItem41.Location = new System.Drawing.Point(0, 48);
            layoutControlItem41.Name = "layoutControlItem41";
            layoutControlItem41.Size = new System.Drawing.Size(548, 24);
            layoutControlItem41.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem42, "layoutControlItem42");
            layoutControlItem42.Control = txtStorePhone;
            layoutControlItem42.Location = new System.Drawing.Point(0, 72);
            layoutControlItem42.Name = "layoutControlItem42";
            layoutControlItem42.Size = new System.Drawing.Size(548, 24);
            layoutControlItem42.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem71, "layoutControlItem71");
            layoutControlItem71.Control = txtPOSCode;
            layoutControlItem71.Location = new System.Drawing.Point(0, 96);
            layoutControlItem71.Name = "layoutControlItem71";
            layoutControlItem71.Size = new System.Drawing.Size(274, 24);
            layoutControlItem71.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem72, "layoutControlItem72");
            layoutControlItem72.Control = txtPOSName;
            layoutControlItem72.Location = new System.Drawing.Point(274, 96);
            layoutControlItem72.Name = "layoutControlItem72";
            layoutControlItem72.Size = new System.Drawing.Size(274, 24);
            layoutControlItem72.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlGroup30, "layoutControlGroup30");
            layoutControlGroup30.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciCompanyTaxCode, lciCompanyName });
            layoutControlGroup30.Location = new System.Drawing.Point(572, 0);
            layoutControlGroup30.Name = "layoutControlGroup30";
            layoutControlGroup30.Size = new System.Drawing.Size(440, 165);
            resources.ApplyResources(lciCompanyTaxCode, "lciCompanyTaxCode");
            lciCompanyTaxCode.Control = txtCompanyTaxCode;
            lciCompanyTaxCode.Location = new System.Drawing.Point(0, 0);
            lciCompanyTaxCode.Name = "lciCompanyTaxCode";
            lciCompanyTaxCode.Size = new System.Drawing.Size(416, 24);
            lciCompanyTaxCode.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(lciCompanyName, "lciCompanyName");
            lciCompanyName.Control = txtCompanyName;
            lciCompanyName.Location = new System.Drawing.Point(0, 24);
            lciCompanyName.Name = "lciCompanyName";
            lciCompanyName.Size = new System.Drawing.Size(416, 96);
            lciCompanyName.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(lcgGiftCertificates, "lcgGiftCertificates");
            lcgGiftCertificates.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup26, layoutControlGroup27, layoutControlGroup28 });
            lcgGiftCertificates.Location = new System.Drawing.Point(518, 0);
            lcgGiftCertificates.Name = "lcgGiftCertificates";
            lcgGiftCertificates.Size = new System.Drawing.Size(518, 543);
            resources.ApplyResources(layoutControlGroup26, "layoutControlGroup26");
            layoutControlGroup26.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                layoutControlItem40,
                layoutControlItem49,
                layoutControlItem61,
            });
            layoutControlGroup26.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup26.Name = "layoutControlGroup26";
            layoutControlGroup26.Size = new System.Drawing.Size(494, 93);
            resources.ApplyResources(layoutControlItem40, "layoutControlItem40");
            layoutControlItem40.Control = chkGiftCardAutoCreate;
            layoutControlItem40.Location = new System.Drawing.Point(234, 24);
            layoutControlItem40.Name = "layoutControlItem40";
            layoutControlItem40.Size = new System.Drawing.Size(236, 24);
            layoutControlItem40.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem40.TextVisible = false;
            resources.ApplyResources(layoutControlItem49, "layoutControlItem49");
            layoutControlItem49.Control = ckDUNSCheck;
            layoutControlItem49.Location = new System.Drawing.Point(0, 24);
            layoutControlItem49.Name = "layoutControlItem49";
            layoutControlItem49.Size = new System.Drawing.Size(234, 24);
            layoutControlItem49.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem49.TextVisible = false;
            resources.ApplyResources(layoutControlItem61, "layoutControlItem61");
            layoutControlItem61.Control = ckCharmGiftCardsEnabled;
            layoutControlItem61.Location = new System.Drawing.Point(0, 0);
            layoutControlItem61.Name = "layoutControlItem61";
            layoutControlItem61.Size = new System.Drawing.Size(470, 24);
            layoutControlItem61.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem61.TextVisible = false;
            resources.ApplyResources(layoutControlGroup27, "layoutControlGroup27");
            layoutControlGroup27.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                emptySpaceItem1,
                layoutControlItem62,
                layoutControlItem64,
                layoutControlItem65,
                layoutControlItem66,
                layoutControlItem68,
                layoutControlItem63,
                layoutControlItem67,
            });
            layoutControlGroup27.Location = new System.Drawing.Point(0, 93);
            layoutControlGroup27.Name = "layoutControlGroup27";
            layoutControlGroup27.Size = new System.Drawing.Size(494, 175);
            resources.ApplyResources(emptySpaceItem1, "emptySpaceItem1");
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(470, 10);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(layoutControlItem62, "layoutControlItem62");
            layoutControlItem62.Control = ckProfitPointSystemId;
            layoutControlItem62.Location = new System.Drawing.Point(0, 24);
            layoutControlItem62.Name = "layoutControlItem62";
            layoutControlItem62.Size = new System.Drawing.Size(234, 24);
            layoutControlItem62.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem64, "layoutControlItem64");
            layoutControlItem64.Control = ckProfitPointLocationId;
            layoutControlItem64.Location = new System.Drawing.Point(0, 48);
            layoutControlItem64.Name = "layoutControlItem64";
            layoutControlItem64.Size = new System.Drawing.Size(234, 24);
            layoutControlItem64.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem65, "layoutControlItem65");
            layoutControlItem65.Control = ckProfitPointAuth;
            layoutControlItem65.Location = new System.Drawing.Point(0, 72);
            layoutControlItem65.Name = "layoutControlItem65";
            layoutControlItem65.Size = new System.Drawing.Size(470, 24);
            layoutControlItem65.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem66, "layoutControlItem66");
            layoutControlItem66.Control = ckProfitPointPassword;
            layoutControlItem66.Location = new System.Drawing.Point(0, 96);
            layoutControlItem66.Name = "layoutControlItem66";
            layoutControlItem66.Size = new System.Drawing.Size(470, 24);
            layoutControlItem66.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem68, "layoutControlItem68");
            layoutControlItem68.Control = ckProfitPointEnabled;
            layoutControlItem68.Location = new System.Drawing.Point(0, 0);
            layoutControlItem68.Name = "layoutControlItem68";
            layoutControlItem68.Size = new System.Drawing.Size(470, 24);
            layoutControlItem68.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem68.TextVisible = false;
            resources.ApplyResources(layoutControlItem63, "layoutControlItem63");
            layoutControlItem63.BestFitWeight = 180;
            layoutControlItem63.Control = ckProfitPointClientId;
            layoutControlItem63.Location = new System.Drawing.Point(234, 24);
            layoutControlItem63.MinSize = new System.Drawing.Size(186, 24);
            layoutControlItem63.Name = "layoutControlItem63";
            layoutControlItem63.Size = new System.Drawing.Size(236, 24);
            layoutControlItem63.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem63.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem67, "layoutControlItem67");
            layoutControlItem67.Control = ckProfitPointTerminalId;
            layoutControlItem67.Location = new System.Drawing.Point(234, 48);
            layoutControlItem67.Name = "layoutControlItem67";
            layoutControlItem67.Size = new System.Drawing.Size(236, 24);
            layoutControlItem67.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlGroup28, "layoutControlGroup28");
            layoutControlGroup28.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                emptySpaceItem14,
                layoutControlItem69,
                layoutControlItem70,
                layoutControlItem73,
                layoutControlGroup19,
            });
            layoutControlGroup28.Location = new System.Drawing.Point(0, 268);
            layoutControlGroup28.Name = "layoutControlGroup28";
            layoutControlGroup28.Size = new System.Drawing.Size(494, 230);
            resources.ApplyResources(emptySpaceItem14, "emptySpaceItem14");
            emptySpaceItem14.AllowHotTrack = false;
            emptySpaceItem14.Location = new System.Drawing.Point(0, 72);
            emptySpaceItem14.Name = "emptySpaceItem14";
            emptySpaceItem14.Size = new System.Drawing.Size(470, 10);
            emptySpaceItem14.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(layoutControlItem69, "layoutControlItem69");
            layoutControlItem69.Control = ckTimeSheet24hTime;
            layoutControlItem69.Location = new System.Drawing.Point(0, 0);
            layoutControlItem69.Name = "layoutControlItem69";
            layoutControlItem69.Size = new System.Drawing.Size(470, 24);
            layoutControlItem69.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem69.TextVisible = false;
            resources.ApplyResources(layoutControlItem70, "layoutControlItem70");
            layoutControlItem70.Control = ckUseDecimalTimeTimeSheetTotal;
            layoutControlItem70.Location = new System.Drawing.Point(0, 24);
            layoutControlItem70.Name = "layoutControlItem70";
            layoutControlItem70.Size = new System.Drawing.Size(470, 24);
            layoutControlItem70.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem70.TextVisible = false;
            resources.ApplyResources(layoutControlItem73, "layoutControlItem73");
            layoutControlItem73.Control = ckPreselectFullPay;
            layoutControlItem73.Location = new System.Drawing.Point(0, 48);
            layoutControlItem73.Name = "layoutControlItem73";
            layoutControlItem73.Size = new System.Drawing.Size(470, 24);
            layoutControlItem73.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem73.TextVisible = false;
            resources.ApplyResources(layoutControlGroup19, "layoutControlGroup19");
            layoutControlGroup19.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                emptySpaceItem20,
                layoutControlItem34,
                emptySpaceItem12,
                layoutControlItem35,
            });
            layoutControlGroup19.Location = new System.Drawing.Point(0, 82);
            layoutControlGroup19.Name = "layoutControlGroup19";
            layoutControlGroup19.Size = new System.Drawing.Size(470, 103);
            resources.ApplyResources(emptySpaceItem20, "emptySpaceItem20");
            emptySpaceItem20.AllowHotTrack = false;
            emptySpaceItem20.Location = new System.Drawing.Point(233, 24);
            emptySpaceItem20.Name = "emptySpaceItem20";
            emptySpaceItem20.Size = new System.Drawing.Size(213, 24);
            emptySpaceItem20.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(layoutControlItem34, "layoutControlItem34");
            layoutControlItem34.Control = txtLocationId;
            layoutControlItem34.Location = new System.Drawing.Point(0, 0);
            layoutControlItem34.Name = "layoutControlItem34";
            layoutControlItem34.Size = new System.Drawing.Size(446, 24);
            layoutControlItem34.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(emptySpaceItem12, "emptySpaceItem12");
            emptySpaceItem12.AllowHotTrack = false;
            emptySpaceItem12.Location = new System.Drawing.Point(0, 48);
            emptySpaceItem12.Name = "emptySpaceItem12";
            emptySpaceItem12.Size = new System.Drawing.Size(446, 10);
            emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(layoutControlItem35, "layoutControlItem35");
            layoutControlItem35.Control = chkEDI;
            layoutControlItem35.Location = new System.Drawing.Point(0, 24);
            layoutControlItem35.Name = "layoutControlItem35";
            layoutControlItem35.Size = new System.Drawing.Size(233, 24);
            layoutControlItem35.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem35.TextVisible = false;
            resources.ApplyResources(lcgInternationalSettings, "lcgInternationalSettings");
            lcgInternationalSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
                {
                    layoutControlItem50,
                    layoutControlItem51,
                    layoutControlItem54,
                    layoutControlItem55,
                    layoutControlItem56,
                    layoutControlItem57,
                    emptySpaceItem15,
                    emptySpaceItem19,
                    layoutControlItem59
                }
            );
            lcgInternationalSettings.Location = new System.Drawing.Point(0, 426);
            lcgInternationalSettings.Name = "lcgInternationalSettings";
            lcgInternationalSettings.Size = new System.Drawing.Size(518, 117);
            resources.ApplyResources(layoutControlItem50, "layoutControlItem50");
            layoutControlItem50.Control = cmbLanguage;
            layoutControlItem50.Location = new System.Drawing.Point(0, 0);
            layoutControlItem50.Name = "layoutControlItem50";
            layoutControlItem50.Size = new System.Drawing.Size(494, 24);
            layoutControlItem50.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem51, "layoutControlItem51");
            layoutControlItem51.Control = chkFormat;
            layoutControlItem51.Location = new System.Drawing.Point(0, 24);
            layoutControlItem51.Name = "layoutControlItem51";
            layoutControlItem51.Size = new System.Drawing.Size(164, 24);
            layoutControlItem51.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem51.TextVisible = false;
            resources.ApplyResources(layoutControlItem54, "layoutControlItem54");
            layoutControlItem54.Control = chkClientId;
            layoutControlItem54.Location = new System.Drawing.Point(174, 24);
            layoutControlItem54.Name = "layoutControlItem54";
            layoutControlItem54.Size = new System.Drawing.Size(141, 24);
            layoutControlItem54.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem54.TextVisible = false;
            resources.ApplyResources(layoutControlItem55, "layoutControlItem55");
            layoutControlItem55.Control = chkGiftReceipt;
            layoutControlItem55.Location = new System.Drawing.Point(325, 24);
            layoutControlItem55.Name = "layoutControlItem55";
            layoutControlItem55.Size = new System.Drawing.Size(169, 24);
            layoutControlItem55.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem55.TextVisible = false;
            resources.ApplyResources(layoutControlItem56, "layoutControlItem56");
            layoutControlItem56.Control = chkPrvionceReq;
            layoutControlItem56.Location = new System.Drawing.Point(0, 48);
            layoutControlItem56.Name = "layoutControlItem56";
            layoutControlItem56.Size = new System.Drawing.Size(174, 24);
            layoutControlItem56.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem56.TextVisible = false;
            resources.ApplyResources(layoutControlItem57, "layoutControlItem57");
            layoutControlItem57.Control = chkPostalCodeReq;
            layoutControlItem57.Location = new System.Drawing.Point(174, 48);
            layoutControlItem57.Name = "layoutControlItem57";
            layoutControlItem57.Size = new System.Drawing.Size(151, 24);
            layoutControlItem57.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem57.TextVisible = false;
            resources.ApplyResources(emptySpaceItem15, "emptySpaceItem15");
            emptySpaceItem15.AllowHotTrack = false;
            emptySpaceItem15.Location = new System.Drawing.Point(315, 24);
            emptySpaceItem15.Name = "emptySpaceItem15";
            emptySpaceItem15.Size = new System.Drawing.Size(10, 24);
            emptySpaceItem15.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(emptySpaceItem19, "emptySpaceItem19");
            emptySpaceItem19.AllowHotTrack = false;
            emptySpaceItem19.Location = new System.Drawing.Point(164, 24);
            emptySpaceItem19.Name = "emptySpaceItem19";
            emptySpaceItem19.Size = new System.Drawing.Size(10, 24);
            emptySpaceItem19.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(layoutControlItem59, "layoutControlItem59");
            layoutControlItem59.Control = chkShowVendorCost;
            layoutControlItem59.Location = new System.Drawing.Point(325, 48);
            layoutControlItem59.Name = "layoutControlItem59";
            layoutControlItem59.Size = new System.Drawing.Size(169, 24);
            layoutControlItem59.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem59.TextVisible = false;
            resources.ApplyResources(layoutControlGroup18, "layoutControlGroup18");
            layoutControlGroup18.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                emptySpaceItem13,
                layoutControlItem31,
                layoutControlItem32,
                layoutControlItem33,
            });
            layoutControlGroup18.Location = new System.Drawing.Point(0, 253);
            layoutControlGroup18.Name = "layoutControlGroup18";
            layoutControlGroup18.Size = new System.Drawing.Size(518, 173);
            resources.ApplyResources(emptySpaceItem13, "emptySpaceItem13");
            emptySpaceItem13.AllowHotTrack = false;
            emptySpaceItem13.Location = new System.Drawing.Point(0, 72);
            emptySpaceItem13.Name = "emptySpaceItem13";
            emptySpaceItem13.Size = new System.Drawing.Size(494, 56);
            emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            resources.ApplyResources(layoutControlItem31, "layoutControlItem31");
            layoutControlItem31.Control = chkAutoLogout;
            layoutControlItem31.Location = new System.Drawing.Point(0, 0);
            layoutControlItem31.Name = "layoutControlItem31";
            layoutControlItem31.Size = new System.Drawing.Size(494, 24);
            layoutControlItem31.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem31.TextVisible = false;
            resources.ApplyResources(layoutControlItem32, "layoutControlItem32");
            layoutControlItem32.Control = spinMaxTime;
            layoutControlItem32.Location = new System.Drawing.Point(0, 24);
            layoutControlItem32.Name = "layoutControlItem32";
            layoutControlItem32.Size = new System.Drawing.Size(494, 24);
            layoutControlItem32.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlItem33, "layoutControlItem33");
            layoutControlItem33.Control = spinWarningTime;
            layoutControlItem33.Location = new System.Drawing.Point(0, 48);
            layoutControlItem33.Name = "layoutControlItem33";
            layoutControlItem33.Size = new System.Drawing.Size(494, 24);
            layoutControlItem33.TextSize = new System.Drawing.Size(151, 13);
            resources.ApplyResources(layoutControlGroup2, "layoutControlGroup2");
            layoutControlGroup2.CaptionImageOptions.Image = global::Galtefen.JSMS.Application.Properties.Resources.Message_16;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup10, layoutControlGroup4 });
        }
    }
}
