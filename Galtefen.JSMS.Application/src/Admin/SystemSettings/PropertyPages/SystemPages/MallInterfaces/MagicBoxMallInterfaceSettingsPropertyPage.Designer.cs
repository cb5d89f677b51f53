namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces {
    partial class MagicBoxMallInterfaceSettingsPropertyPage {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MagicBoxMallInterfaceSettingsPropertyPage));
            this.ckEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtCodLocal = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtCIUDADORIGEN = new DevExpress.XtraEditors.TextEdit();
            this.txtCMNAORIGEN = new DevExpress.XtraEditors.TextEdit();
            this.txtDIRORIGEN = new DevExpress.XtraEditors.TextEdit();
            this.txtCDGSIISUCUR = new DevExpress.XtraEditors.TextEdit();
            this.txtGIROEMISOR = new DevExpress.XtraEditors.TextEdit();
            this.txtRZNSOCEMISOR = new DevExpress.XtraEditors.TextEdit();
            this.txtRUTEMISOR = new DevExpress.XtraEditors.TextEdit();
            this.txtTerminalID = new DevExpress.XtraEditors.TextEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.txtVersionTRX = new DevExpress.XtraEditors.TextEdit();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.txtMallUsername = new DevExpress.XtraEditors.TextEdit();
            this.txtMallFolder = new DevExpress.XtraEditors.TextEdit();
            this.txtMallHost = new DevExpress.XtraEditors.TextEdit();
            this.txtMallPassword = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodLocal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCIUDADORIGEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCMNAORIGEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDIRORIGEN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCDGSIISUCUR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGIROEMISOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRZNSOCEMISOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRUTEMISOR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersionTRX.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMallUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMallFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMallHost.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMallPassword.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckEnabled
            // 
            resources.ApplyResources(this.ckEnabled, "ckEnabled");
            this.ckEnabled.Name = "ckEnabled";
            this.ckEnabled.Properties.AccessibleDescription = resources.GetString("ckEnabled.Properties.AccessibleDescription");
            this.ckEnabled.Properties.AccessibleName = resources.GetString("ckEnabled.Properties.AccessibleName");
            this.ckEnabled.Properties.AutoHeight = ((bool)(resources.GetObject("ckEnabled.Properties.AutoHeight")));
            this.ckEnabled.Properties.Caption = resources.GetString("ckEnabled.Properties.Caption");
            this.ckEnabled.Properties.DisplayValueChecked = resources.GetString("ckEnabled.Properties.DisplayValueChecked");
            this.ckEnabled.Properties.DisplayValueGrayed = resources.GetString("ckEnabled.Properties.DisplayValueGrayed");
            this.ckEnabled.Properties.DisplayValueUnchecked = resources.GetString("ckEnabled.Properties.DisplayValueUnchecked");
            this.ckEnabled.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckEnabled.Properties.GlyphVerticalAlignment")));
            // 
            // txtCodLocal
            // 
            resources.ApplyResources(this.txtCodLocal, "txtCodLocal");
            this.txtCodLocal.Name = "txtCodLocal";
            this.txtCodLocal.Properties.AccessibleDescription = resources.GetString("txtCodLocal.Properties.AccessibleDescription");
            this.txtCodLocal.Properties.AccessibleName = resources.GetString("txtCodLocal.Properties.AccessibleName");
            this.txtCodLocal.Properties.AutoHeight = ((bool)(resources.GetObject("txtCodLocal.Properties.AutoHeight")));
            this.txtCodLocal.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCodLocal.Properties.Mask.AutoComplete")));
            this.txtCodLocal.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCodLocal.Properties.Mask.BeepOnError")));
            this.txtCodLocal.Properties.Mask.EditMask = resources.GetString("txtCodLocal.Properties.Mask.EditMask");
            this.txtCodLocal.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCodLocal.Properties.Mask.IgnoreMaskBlank")));
            this.txtCodLocal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCodLocal.Properties.Mask.MaskType")));
            this.txtCodLocal.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCodLocal.Properties.Mask.PlaceHolder")));
            this.txtCodLocal.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCodLocal.Properties.Mask.SaveLiteral")));
            this.txtCodLocal.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCodLocal.Properties.Mask.ShowPlaceHolders")));
            this.txtCodLocal.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCodLocal.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCodLocal.Properties.NullValuePrompt = resources.GetString("txtCodLocal.Properties.NullValuePrompt");
            this.txtCodLocal.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCodLocal.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // groupControl1
            // 
            resources.ApplyResources(this.groupControl1, "groupControl1");
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.labelControl7);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.labelControl5);
            this.groupControl1.Controls.Add(this.labelControl4);
            this.groupControl1.Controls.Add(this.labelControl3);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.txtCIUDADORIGEN);
            this.groupControl1.Controls.Add(this.txtCMNAORIGEN);
            this.groupControl1.Controls.Add(this.txtDIRORIGEN);
            this.groupControl1.Controls.Add(this.txtCDGSIISUCUR);
            this.groupControl1.Controls.Add(this.txtGIROEMISOR);
            this.groupControl1.Controls.Add(this.txtRZNSOCEMISOR);
            this.groupControl1.Controls.Add(this.txtRUTEMISOR);
            this.groupControl1.Name = "groupControl1";
            // 
            // labelControl8
            // 
            resources.ApplyResources(this.labelControl8, "labelControl8");
            this.labelControl8.Name = "labelControl8";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // txtCIUDADORIGEN
            // 
            resources.ApplyResources(this.txtCIUDADORIGEN, "txtCIUDADORIGEN");
            this.txtCIUDADORIGEN.Name = "txtCIUDADORIGEN";
            this.txtCIUDADORIGEN.Properties.AccessibleDescription = resources.GetString("txtCIUDADORIGEN.Properties.AccessibleDescription");
            this.txtCIUDADORIGEN.Properties.AccessibleName = resources.GetString("txtCIUDADORIGEN.Properties.AccessibleName");
            this.txtCIUDADORIGEN.Properties.AutoHeight = ((bool)(resources.GetObject("txtCIUDADORIGEN.Properties.AutoHeight")));
            this.txtCIUDADORIGEN.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCIUDADORIGEN.Properties.Mask.AutoComplete")));
            this.txtCIUDADORIGEN.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCIUDADORIGEN.Properties.Mask.BeepOnError")));
            this.txtCIUDADORIGEN.Properties.Mask.EditMask = resources.GetString("txtCIUDADORIGEN.Properties.Mask.EditMask");
            this.txtCIUDADORIGEN.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCIUDADORIGEN.Properties.Mask.IgnoreMaskBlank")));
            this.txtCIUDADORIGEN.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCIUDADORIGEN.Properties.Mask.MaskType")));
            this.txtCIUDADORIGEN.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCIUDADORIGEN.Properties.Mask.PlaceHolder")));
            this.txtCIUDADORIGEN.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCIUDADORIGEN.Properties.Mask.SaveLiteral")));
            this.txtCIUDADORIGEN.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCIUDADORIGEN.Properties.Mask.ShowPlaceHolders")));
            this.txtCIUDADORIGEN.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCIUDADORIGEN.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCIUDADORIGEN.Properties.NullValuePrompt = resources.GetString("txtCIUDADORIGEN.Properties.NullValuePrompt");
            this.txtCIUDADORIGEN.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCIUDADORIGEN.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtCMNAORIGEN
            // 
            resources.ApplyResources(this.txtCMNAORIGEN, "txtCMNAORIGEN");
            this.txtCMNAORIGEN.Name = "txtCMNAORIGEN";
            this.txtCMNAORIGEN.Properties.AccessibleDescription = resources.GetString("txtCMNAORIGEN.Properties.AccessibleDescription");
            this.txtCMNAORIGEN.Properties.AccessibleName = resources.GetString("txtCMNAORIGEN.Properties.AccessibleName");
            this.txtCMNAORIGEN.Properties.AutoHeight = ((bool)(resources.GetObject("txtCMNAORIGEN.Properties.AutoHeight")));
            this.txtCMNAORIGEN.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCMNAORIGEN.Properties.Mask.AutoComplete")));
            this.txtCMNAORIGEN.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCMNAORIGEN.Properties.Mask.BeepOnError")));
            this.txtCMNAORIGEN.Properties.Mask.EditMask = resources.GetString("txtCMNAORIGEN.Properties.Mask.EditMask");
            this.txtCMNAORIGEN.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCMNAORIGEN.Properties.Mask.IgnoreMaskBlank")));
            this.txtCMNAORIGEN.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCMNAORIGEN.Properties.Mask.MaskType")));
            this.txtCMNAORIGEN.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCMNAORIGEN.Properties.Mask.PlaceHolder")));
            this.txtCMNAORIGEN.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCMNAORIGEN.Properties.Mask.SaveLiteral")));
            this.txtCMNAORIGEN.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCMNAORIGEN.Properties.Mask.ShowPlaceHolders")));
            this.txtCMNAORIGEN.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCMNAORIGEN.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCMNAORIGEN.Properties.NullValuePrompt = resources.GetString("txtCMNAORIGEN.Properties.NullValuePrompt");
            this.txtCMNAORIGEN.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCMNAORIGEN.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtDIRORIGEN
            // 
            resources.ApplyResources(this.txtDIRORIGEN, "txtDIRORIGEN");
            this.txtDIRORIGEN.Name = "txtDIRORIGEN";
            this.txtDIRORIGEN.Properties.AccessibleDescription = resources.GetString("txtDIRORIGEN.Properties.AccessibleDescription");
            this.txtDIRORIGEN.Properties.AccessibleName = resources.GetString("txtDIRORIGEN.Properties.AccessibleName");
            this.txtDIRORIGEN.Properties.AutoHeight = ((bool)(resources.GetObject("txtDIRORIGEN.Properties.AutoHeight")));
            this.txtDIRORIGEN.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtDIRORIGEN.Properties.Mask.AutoComplete")));
            this.txtDIRORIGEN.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtDIRORIGEN.Properties.Mask.BeepOnError")));
            this.txtDIRORIGEN.Properties.Mask.EditMask = resources.GetString("txtDIRORIGEN.Properties.Mask.EditMask");
            this.txtDIRORIGEN.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtDIRORIGEN.Properties.Mask.IgnoreMaskBlank")));
            this.txtDIRORIGEN.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtDIRORIGEN.Properties.Mask.MaskType")));
            this.txtDIRORIGEN.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtDIRORIGEN.Properties.Mask.PlaceHolder")));
            this.txtDIRORIGEN.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtDIRORIGEN.Properties.Mask.SaveLiteral")));
            this.txtDIRORIGEN.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtDIRORIGEN.Properties.Mask.ShowPlaceHolders")));
            this.txtDIRORIGEN.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtDIRORIGEN.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtDIRORIGEN.Properties.NullValuePrompt = resources.GetString("txtDIRORIGEN.Properties.NullValuePrompt");
            this.txtDIRORIGEN.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtDIRORIGEN.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtCDGSIISUCUR
            // 
            resources.ApplyResources(this.txtCDGSIISUCUR, "txtCDGSIISUCUR");
            this.txtCDGSIISUCUR.Name = "txtCDGSIISUCUR";
            this.txtCDGSIISUCUR.Properties.AccessibleDescription = resources.GetString("txtCDGSIISUCUR.Properties.AccessibleDescription");
            this.txtCDGSIISUCUR.Properties.AccessibleName = resources.GetString("txtCDGSIISUCUR.Properties.AccessibleName");
            this.txtCDGSIISUCUR.Properties.AutoHeight = ((bool)(resources.GetObject("txtCDGSIISUCUR.Properties.AutoHeight")));
            this.txtCDGSIISUCUR.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtCDGSIISUCUR.Properties.Mask.AutoComplete")));
            this.txtCDGSIISUCUR.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtCDGSIISUCUR.Properties.Mask.BeepOnError")));
            this.txtCDGSIISUCUR.Properties.Mask.EditMask = resources.GetString("txtCDGSIISUCUR.Properties.Mask.EditMask");
            this.txtCDGSIISUCUR.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtCDGSIISUCUR.Properties.Mask.IgnoreMaskBlank")));
            this.txtCDGSIISUCUR.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtCDGSIISUCUR.Properties.Mask.MaskType")));
            this.txtCDGSIISUCUR.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtCDGSIISUCUR.Properties.Mask.PlaceHolder")));
            this.txtCDGSIISUCUR.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtCDGSIISUCUR.Properties.Mask.SaveLiteral")));
            this.txtCDGSIISUCUR.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtCDGSIISUCUR.Properties.Mask.ShowPlaceHolders")));
            this.txtCDGSIISUCUR.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtCDGSIISUCUR.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtCDGSIISUCUR.Properties.NullValuePrompt = resources.GetString("txtCDGSIISUCUR.Properties.NullValuePrompt");
            this.txtCDGSIISUCUR.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtCDGSIISUCUR.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtGIROEMISOR
            // 
            resources.ApplyResources(this.txtGIROEMISOR, "txtGIROEMISOR");
            this.txtGIROEMISOR.Name = "txtGIROEMISOR";
            this.txtGIROEMISOR.Properties.AccessibleDescription = resources.GetString("txtGIROEMISOR.Properties.AccessibleDescription");
            this.txtGIROEMISOR.Properties.AccessibleName = resources.GetString("txtGIROEMISOR.Properties.AccessibleName");
            this.txtGIROEMISOR.Properties.AutoHeight = ((bool)(resources.GetObject("txtGIROEMISOR.Properties.AutoHeight")));
            this.txtGIROEMISOR.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtGIROEMISOR.Properties.Mask.AutoComplete")));
            this.txtGIROEMISOR.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtGIROEMISOR.Properties.Mask.BeepOnError")));
            this.txtGIROEMISOR.Properties.Mask.EditMask = resources.GetString("txtGIROEMISOR.Properties.Mask.EditMask");
            this.txtGIROEMISOR.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtGIROEMISOR.Properties.Mask.IgnoreMaskBlank")));
            this.txtGIROEMISOR.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtGIROEMISOR.Properties.Mask.MaskType")));
            this.txtGIROEMISOR.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtGIROEMISOR.Properties.Mask.PlaceHolder")));
            this.txtGIROEMISOR.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtGIROEMISOR.Properties.Mask.SaveLiteral")));
            this.txtGIROEMISOR.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtGIROEMISOR.Properties.Mask.ShowPlaceHolders")));
            this.txtGIROEMISOR.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtGIROEMISOR.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtGIROEMISOR.Properties.NullValuePrompt = resources.GetString("txtGIROEMISOR.Properties.NullValuePrompt");
            this.txtGIROEMISOR.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtGIROEMISOR.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtRZNSOCEMISOR
            // 
            resources.ApplyResources(this.txtRZNSOCEMISOR, "txtRZNSOCEMISOR");
            this.txtRZNSOCEMISOR.Name = "txtRZNSOCEMISOR";
            this.txtRZNSOCEMISOR.Properties.AccessibleDescription = resources.GetString("txtRZNSOCEMISOR.Properties.AccessibleDescription");
            this.txtRZNSOCEMISOR.Properties.AccessibleName = resources.GetString("txtRZNSOCEMISOR.Properties.AccessibleName");
            this.txtRZNSOCEMISOR.Properties.AutoHeight = ((bool)(resources.GetObject("txtRZNSOCEMISOR.Properties.AutoHeight")));
            this.txtRZNSOCEMISOR.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtRZNSOCEMISOR.Properties.Mask.AutoComplete")));
            this.txtRZNSOCEMISOR.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRZNSOCEMISOR.Properties.Mask.BeepOnError")));
            this.txtRZNSOCEMISOR.Properties.Mask.EditMask = resources.GetString("txtRZNSOCEMISOR.Properties.Mask.EditMask");
            this.txtRZNSOCEMISOR.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtRZNSOCEMISOR.Properties.Mask.IgnoreMaskBlank")));
            this.txtRZNSOCEMISOR.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRZNSOCEMISOR.Properties.Mask.MaskType")));
            this.txtRZNSOCEMISOR.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtRZNSOCEMISOR.Properties.Mask.PlaceHolder")));
            this.txtRZNSOCEMISOR.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtRZNSOCEMISOR.Properties.Mask.SaveLiteral")));
            this.txtRZNSOCEMISOR.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtRZNSOCEMISOR.Properties.Mask.ShowPlaceHolders")));
            this.txtRZNSOCEMISOR.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtRZNSOCEMISOR.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtRZNSOCEMISOR.Properties.NullValuePrompt = resources.GetString("txtRZNSOCEMISOR.Properties.NullValuePrompt");
            this.txtRZNSOCEMISOR.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRZNSOCEMISOR.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtRUTEMISOR
            // 
            resources.ApplyResources(this.txtRUTEMISOR, "txtRUTEMISOR");
            this.txtRUTEMISOR.Name = "txtRUTEMISOR";
            this.txtRUTEMISOR.Properties.AccessibleDescription = resources.GetString("txtRUTEMISOR.Properties.AccessibleDescription");
            this.txtRUTEMISOR.Properties.AccessibleName = resources.GetString("txtRUTEMISOR.Properties.AccessibleName");
            this.txtRUTEMISOR.Properties.AutoHeight = ((bool)(resources.GetObject("txtRUTEMISOR.Properties.AutoHeight")));
            this.txtRUTEMISOR.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtRUTEMISOR.Properties.Mask.AutoComplete")));
            this.txtRUTEMISOR.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtRUTEMISOR.Properties.Mask.BeepOnError")));
            this.txtRUTEMISOR.Properties.Mask.EditMask = resources.GetString("txtRUTEMISOR.Properties.Mask.EditMask");
            this.txtRUTEMISOR.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtRUTEMISOR.Properties.Mask.IgnoreMaskBlank")));
            this.txtRUTEMISOR.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtRUTEMISOR.Properties.Mask.MaskType")));
            this.txtRUTEMISOR.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtRUTEMISOR.Properties.Mask.PlaceHolder")));
            this.txtRUTEMISOR.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtRUTEMISOR.Properties.Mask.SaveLiteral")));
            this.txtRUTEMISOR.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtRUTEMISOR.Properties.Mask.ShowPlaceHolders")));
            this.txtRUTEMISOR.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtRUTEMISOR.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtRUTEMISOR.Properties.NullValuePrompt = resources.GetString("txtRUTEMISOR.Properties.NullValuePrompt");
            this.txtRUTEMISOR.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtRUTEMISOR.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtTerminalID
            // 
            resources.ApplyResources(this.txtTerminalID, "txtTerminalID");
            this.txtTerminalID.Name = "txtTerminalID";
            this.txtTerminalID.Properties.AccessibleDescription = resources.GetString("txtTerminalID.Properties.AccessibleDescription");
            this.txtTerminalID.Properties.AccessibleName = resources.GetString("txtTerminalID.Properties.AccessibleName");
            this.txtTerminalID.Properties.AutoHeight = ((bool)(resources.GetObject("txtTerminalID.Properties.AutoHeight")));
            this.txtTerminalID.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtTerminalID.Properties.Mask.AutoComplete")));
            this.txtTerminalID.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtTerminalID.Properties.Mask.BeepOnError")));
            this.txtTerminalID.Properties.Mask.EditMask = resources.GetString("txtTerminalID.Properties.Mask.EditMask");
            this.txtTerminalID.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtTerminalID.Properties.Mask.IgnoreMaskBlank")));
            this.txtTerminalID.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtTerminalID.Properties.Mask.MaskType")));
            this.txtTerminalID.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtTerminalID.Properties.Mask.PlaceHolder")));
            this.txtTerminalID.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtTerminalID.Properties.Mask.SaveLiteral")));
            this.txtTerminalID.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtTerminalID.Properties.Mask.ShowPlaceHolders")));
            this.txtTerminalID.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtTerminalID.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtTerminalID.Properties.NullValuePrompt = resources.GetString("txtTerminalID.Properties.NullValuePrompt");
            this.txtTerminalID.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtTerminalID.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl10.Appearance.Font")));
            this.labelControl10.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl10.Appearance.FontSizeDelta")));
            this.labelControl10.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl10.Appearance.FontStyleDelta")));
            this.labelControl10.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl10.Appearance.GradientMode")));
            this.labelControl10.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl10.Appearance.Image")));
            this.labelControl10.Appearance.Options.UseFont = true;
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl11
            // 
            resources.ApplyResources(this.labelControl11, "labelControl11");
            this.labelControl11.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl11.Appearance.Font")));
            this.labelControl11.Appearance.FontSizeDelta = ((int)(resources.GetObject("labelControl11.Appearance.FontSizeDelta")));
            this.labelControl11.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("labelControl11.Appearance.FontStyleDelta")));
            this.labelControl11.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("labelControl11.Appearance.GradientMode")));
            this.labelControl11.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("labelControl11.Appearance.Image")));
            this.labelControl11.Appearance.Options.UseFont = true;
            this.labelControl11.Name = "labelControl11";
            // 
            // txtVersionTRX
            // 
            resources.ApplyResources(this.txtVersionTRX, "txtVersionTRX");
            this.txtVersionTRX.Name = "txtVersionTRX";
            this.txtVersionTRX.Properties.AccessibleDescription = resources.GetString("txtVersionTRX.Properties.AccessibleDescription");
            this.txtVersionTRX.Properties.AccessibleName = resources.GetString("txtVersionTRX.Properties.AccessibleName");
            this.txtVersionTRX.Properties.AutoHeight = ((bool)(resources.GetObject("txtVersionTRX.Properties.AutoHeight")));
            this.txtVersionTRX.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtVersionTRX.Properties.Mask.AutoComplete")));
            this.txtVersionTRX.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtVersionTRX.Properties.Mask.BeepOnError")));
            this.txtVersionTRX.Properties.Mask.EditMask = resources.GetString("txtVersionTRX.Properties.Mask.EditMask");
            this.txtVersionTRX.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtVersionTRX.Properties.Mask.IgnoreMaskBlank")));
            this.txtVersionTRX.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtVersionTRX.Properties.Mask.MaskType")));
            this.txtVersionTRX.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtVersionTRX.Properties.Mask.PlaceHolder")));
            this.txtVersionTRX.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtVersionTRX.Properties.Mask.SaveLiteral")));
            this.txtVersionTRX.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtVersionTRX.Properties.Mask.ShowPlaceHolders")));
            this.txtVersionTRX.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtVersionTRX.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtVersionTRX.Properties.NullValuePrompt = resources.GetString("txtVersionTRX.Properties.NullValuePrompt");
            this.txtVersionTRX.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtVersionTRX.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl12
            // 
            resources.ApplyResources(this.labelControl12, "labelControl12");
            this.labelControl12.Name = "labelControl12";
            // 
            // labelControl13
            // 
            resources.ApplyResources(this.labelControl13, "labelControl13");
            this.labelControl13.Name = "labelControl13";
            // 
            // labelControl14
            // 
            resources.ApplyResources(this.labelControl14, "labelControl14");
            this.labelControl14.Name = "labelControl14";
            // 
            // labelControl15
            // 
            resources.ApplyResources(this.labelControl15, "labelControl15");
            this.labelControl15.Name = "labelControl15";
            // 
            // labelControl16
            // 
            resources.ApplyResources(this.labelControl16, "labelControl16");
            this.labelControl16.Name = "labelControl16";
            // 
            // groupControl2
            // 
            resources.ApplyResources(this.groupControl2, "groupControl2");
            this.groupControl2.Controls.Add(this.txtMallPassword);
            this.groupControl2.Controls.Add(this.txtMallUsername);
            this.groupControl2.Controls.Add(this.txtMallFolder);
            this.groupControl2.Controls.Add(this.txtMallHost);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.labelControl16);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Name = "groupControl2";
            // 
            // txtMallUsername
            // 
            resources.ApplyResources(this.txtMallUsername, "txtMallUsername");
            this.txtMallUsername.Name = "txtMallUsername";
            this.txtMallUsername.Properties.AccessibleDescription = resources.GetString("txtMallUsername.Properties.AccessibleDescription");
            this.txtMallUsername.Properties.AccessibleName = resources.GetString("txtMallUsername.Properties.AccessibleName");
            this.txtMallUsername.Properties.AutoHeight = ((bool)(resources.GetObject("txtMallUsername.Properties.AutoHeight")));
            this.txtMallUsername.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMallUsername.Properties.Mask.AutoComplete")));
            this.txtMallUsername.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMallUsername.Properties.Mask.BeepOnError")));
            this.txtMallUsername.Properties.Mask.EditMask = resources.GetString("txtMallUsername.Properties.Mask.EditMask");
            this.txtMallUsername.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMallUsername.Properties.Mask.IgnoreMaskBlank")));
            this.txtMallUsername.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMallUsername.Properties.Mask.MaskType")));
            this.txtMallUsername.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMallUsername.Properties.Mask.PlaceHolder")));
            this.txtMallUsername.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMallUsername.Properties.Mask.SaveLiteral")));
            this.txtMallUsername.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMallUsername.Properties.Mask.ShowPlaceHolders")));
            this.txtMallUsername.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMallUsername.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMallUsername.Properties.NullValuePrompt = resources.GetString("txtMallUsername.Properties.NullValuePrompt");
            this.txtMallUsername.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtMallUsername.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtMallFolder
            // 
            resources.ApplyResources(this.txtMallFolder, "txtMallFolder");
            this.txtMallFolder.Name = "txtMallFolder";
            this.txtMallFolder.Properties.AccessibleDescription = resources.GetString("txtMallFolder.Properties.AccessibleDescription");
            this.txtMallFolder.Properties.AccessibleName = resources.GetString("txtMallFolder.Properties.AccessibleName");
            this.txtMallFolder.Properties.AutoHeight = ((bool)(resources.GetObject("txtMallFolder.Properties.AutoHeight")));
            this.txtMallFolder.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMallFolder.Properties.Mask.AutoComplete")));
            this.txtMallFolder.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMallFolder.Properties.Mask.BeepOnError")));
            this.txtMallFolder.Properties.Mask.EditMask = resources.GetString("txtMallFolder.Properties.Mask.EditMask");
            this.txtMallFolder.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMallFolder.Properties.Mask.IgnoreMaskBlank")));
            this.txtMallFolder.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMallFolder.Properties.Mask.MaskType")));
            this.txtMallFolder.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMallFolder.Properties.Mask.PlaceHolder")));
            this.txtMallFolder.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMallFolder.Properties.Mask.SaveLiteral")));
            this.txtMallFolder.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMallFolder.Properties.Mask.ShowPlaceHolders")));
            this.txtMallFolder.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMallFolder.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMallFolder.Properties.NullValuePrompt = resources.GetString("txtMallFolder.Properties.NullValuePrompt");
            this.txtMallFolder.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtMallFolder.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtMallHost
            // 
            resources.ApplyResources(this.txtMallHost, "txtMallHost");
            this.txtMallHost.Name = "txtMallHost";
            this.txtMallHost.Properties.AccessibleDescription = resources.GetString("txtMallHost.Properties.AccessibleDescription");
            this.txtMallHost.Properties.AccessibleName = resources.GetString("txtMallHost.Properties.AccessibleName");
            this.txtMallHost.Properties.AutoHeight = ((bool)(resources.GetObject("txtMallHost.Properties.AutoHeight")));
            this.txtMallHost.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMallHost.Properties.Mask.AutoComplete")));
            this.txtMallHost.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMallHost.Properties.Mask.BeepOnError")));
            this.txtMallHost.Properties.Mask.EditMask = resources.GetString("txtMallHost.Properties.Mask.EditMask");
            this.txtMallHost.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMallHost.Properties.Mask.IgnoreMaskBlank")));
            this.txtMallHost.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMallHost.Properties.Mask.MaskType")));
            this.txtMallHost.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMallHost.Properties.Mask.PlaceHolder")));
            this.txtMallHost.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMallHost.Properties.Mask.SaveLiteral")));
            this.txtMallHost.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMallHost.Properties.Mask.ShowPlaceHolders")));
            this.txtMallHost.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMallHost.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMallHost.Properties.NullValuePrompt = resources.GetString("txtMallHost.Properties.NullValuePrompt");
            this.txtMallHost.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtMallHost.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtMallPassword
            // 
            resources.ApplyResources(this.txtMallPassword, "txtMallPassword");
            this.txtMallPassword.Name = "txtMallPassword";
            this.txtMallPassword.Properties.AccessibleDescription = resources.GetString("txtMallPassword.Properties.AccessibleDescription");
            this.txtMallPassword.Properties.AccessibleName = resources.GetString("txtMallPassword.Properties.AccessibleName");
            this.txtMallPassword.Properties.AutoHeight = ((bool)(resources.GetObject("txtMallPassword.Properties.AutoHeight")));
            this.txtMallPassword.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtMallPassword.Properties.Mask.AutoComplete")));
            this.txtMallPassword.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtMallPassword.Properties.Mask.BeepOnError")));
            this.txtMallPassword.Properties.Mask.EditMask = resources.GetString("txtMallPassword.Properties.Mask.EditMask");
            this.txtMallPassword.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtMallPassword.Properties.Mask.IgnoreMaskBlank")));
            this.txtMallPassword.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtMallPassword.Properties.Mask.MaskType")));
            this.txtMallPassword.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtMallPassword.Properties.Mask.PlaceHolder")));
            this.txtMallPassword.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtMallPassword.Properties.Mask.SaveLiteral")));
            this.txtMallPassword.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtMallPassword.Properties.Mask.ShowPlaceHolders")));
            this.txtMallPassword.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtMallPassword.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtMallPassword.Properties.NullValuePrompt = resources.GetString("txtMallPassword.Properties.NullValuePrompt");
            this.txtMallPassword.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtMallPassword.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.txtVersionTRX);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.txtTerminalID);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.txtCodLocal);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.ckEnabled);
            this.Name = "MagicBoxMallInterfaceSettingsPropertyPage";
            this.Controls.SetChildIndex(this.ckEnabled, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtCodLocal, 0);
            this.Controls.SetChildIndex(this.groupControl1, 0);
            this.Controls.SetChildIndex(this.labelControl9, 0);
            this.Controls.SetChildIndex(this.txtTerminalID, 0);
            this.Controls.SetChildIndex(this.labelControl10, 0);
            this.Controls.SetChildIndex(this.labelControl11, 0);
            this.Controls.SetChildIndex(this.labelControl12, 0);
            this.Controls.SetChildIndex(this.txtVersionTRX, 0);
            this.Controls.SetChildIndex(this.groupControl2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodLocal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCIUDADORIGEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCMNAORIGEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDIRORIGEN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCDGSIISUCUR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtGIROEMISOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRZNSOCEMISOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRUTEMISOR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTerminalID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtVersionTRX.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtMallUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMallFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMallHost.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMallPassword.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit ckEnabled;
        private DevExpress.XtraEditors.TextEdit txtCodLocal;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtCIUDADORIGEN;
        private DevExpress.XtraEditors.TextEdit txtCMNAORIGEN;
        private DevExpress.XtraEditors.TextEdit txtDIRORIGEN;
        private DevExpress.XtraEditors.TextEdit txtCDGSIISUCUR;
        private DevExpress.XtraEditors.TextEdit txtGIROEMISOR;
        private DevExpress.XtraEditors.TextEdit txtRZNSOCEMISOR;
        private DevExpress.XtraEditors.TextEdit txtRUTEMISOR;
        private DevExpress.XtraEditors.TextEdit txtTerminalID;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtVersionTRX;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.TextEdit txtMallUsername;
        private DevExpress.XtraEditors.TextEdit txtMallFolder;
        private DevExpress.XtraEditors.TextEdit txtMallHost;
        private DevExpress.XtraEditors.TextEdit txtMallPassword;
    }
}
