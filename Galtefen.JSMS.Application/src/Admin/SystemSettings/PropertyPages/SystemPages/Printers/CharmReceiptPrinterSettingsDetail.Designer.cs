namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    partial class CharmReceiptPrinterSettingsDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharmReceiptPrinterSettingsDetail));
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit1 = new DevExpress.XtraEditors.TextEdit();
            this.xpcPrinters = new DevExpress.Xpo.XPCollection(this.components);
            this.textEdit2 = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lePrinterType = new DevExpress.XtraEditors.LookUpEdit();
            this.leWindowsPrinters = new DevExpress.XtraEditors.LookUpEdit();
            this.txtInputFolder = new DevExpress.XtraEditors.ButtonEdit();
            this.txtOutputPath = new DevExpress.XtraEditors.ButtonEdit();
            this.sbSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lblPrinterPort = new DevExpress.XtraEditors.LabelControl();
            this.txtPrinterPort = new DevExpress.XtraEditors.TextEdit();
            this.txtLocationNumber = new DevExpress.XtraEditors.TextEdit();
            this.lblBranchOffice = new DevExpress.XtraEditors.LabelControl();
            this.txtBranchOffice = new DevExpress.XtraEditors.TextEdit();
            this.lblLocationNumber = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.leDeviceTypes = new DevExpress.XtraEditors.LookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcPrinters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lePrinterType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leWindowsPrinters.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrinterPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBranchOffice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDeviceTypes.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl9
            // 
            resources.ApplyResources(this.labelControl9, "labelControl9");
            this.labelControl9.Name = "labelControl9";
            // 
            // labelControl10
            // 
            resources.ApplyResources(this.labelControl10, "labelControl10");
            this.labelControl10.Name = "labelControl10";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // textEdit1
            // 
            resources.ApplyResources(this.textEdit1, "textEdit1");
            this.textEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit1.Name = "textEdit1";
            this.textEdit1.Properties.AccessibleDescription = resources.GetString("textEdit1.Properties.AccessibleDescription");
            this.textEdit1.Properties.AccessibleName = resources.GetString("textEdit1.Properties.AccessibleName");
            this.textEdit1.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit1.Properties.AutoHeight")));
            this.textEdit1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit1.Properties.Mask.AutoComplete")));
            this.textEdit1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit1.Properties.Mask.BeepOnError")));
            this.textEdit1.Properties.Mask.EditMask = resources.GetString("textEdit1.Properties.Mask.EditMask");
            this.textEdit1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit1.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit1.Properties.Mask.MaskType")));
            this.textEdit1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit1.Properties.Mask.PlaceHolder")));
            this.textEdit1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit1.Properties.Mask.SaveLiteral")));
            this.textEdit1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit1.Properties.Mask.ShowPlaceHolders")));
            this.textEdit1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit1.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit1.Properties.MaxLength = 300;
            this.textEdit1.Properties.NullValuePrompt = resources.GetString("textEdit1.Properties.NullValuePrompt");
            this.textEdit1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit1.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // xpcPrinters
            // 
            this.xpcPrinters.LoadingEnabled = false;
            this.xpcPrinters.ObjectType = typeof(Galtefen.JSMS.Business.Model.CharmReceiptPrinter);
            this.xpcPrinters.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.xpcPrinters_ListChanged);
            this.xpcPrinters.ResolveSession += new DevExpress.Xpo.ResolveSessionEventHandler(this.xpcPrinters_ResolveSession);
            // 
            // textEdit2
            // 
            resources.ApplyResources(this.textEdit2, "textEdit2");
            this.textEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textEdit2.Name = "textEdit2";
            this.textEdit2.Properties.AccessibleDescription = resources.GetString("textEdit2.Properties.AccessibleDescription");
            this.textEdit2.Properties.AccessibleName = resources.GetString("textEdit2.Properties.AccessibleName");
            this.textEdit2.Properties.AutoHeight = ((bool)(resources.GetObject("textEdit2.Properties.AutoHeight")));
            this.textEdit2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("textEdit2.Properties.Mask.AutoComplete")));
            this.textEdit2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("textEdit2.Properties.Mask.BeepOnError")));
            this.textEdit2.Properties.Mask.EditMask = resources.GetString("textEdit2.Properties.Mask.EditMask");
            this.textEdit2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("textEdit2.Properties.Mask.IgnoreMaskBlank")));
            this.textEdit2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("textEdit2.Properties.Mask.MaskType")));
            this.textEdit2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("textEdit2.Properties.Mask.PlaceHolder")));
            this.textEdit2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("textEdit2.Properties.Mask.SaveLiteral")));
            this.textEdit2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("textEdit2.Properties.Mask.ShowPlaceHolders")));
            this.textEdit2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("textEdit2.Properties.Mask.UseMaskAsDisplayFormat")));
            this.textEdit2.Properties.MaxLength = 300;
            this.textEdit2.Properties.NullValuePrompt = resources.GetString("textEdit2.Properties.NullValuePrompt");
            this.textEdit2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("textEdit2.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // labelControl3
            // 
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // labelControl4
            // 
            resources.ApplyResources(this.labelControl4, "labelControl4");
            this.labelControl4.Name = "labelControl4";
            // 
            // lePrinterType
            // 
            resources.ApplyResources(this.lePrinterType, "lePrinterType");
            this.lePrinterType.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lePrinterType.Name = "lePrinterType";
            this.lePrinterType.Properties.AccessibleDescription = resources.GetString("lePrinterType.Properties.AccessibleDescription");
            this.lePrinterType.Properties.AccessibleName = resources.GetString("lePrinterType.Properties.AccessibleName");
            this.lePrinterType.Properties.AutoHeight = ((bool)(resources.GetObject("lePrinterType.Properties.AutoHeight")));
            this.lePrinterType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("lePrinterType.Properties.Buttons"))))});
            this.lePrinterType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("lePrinterType.Properties.Columns"), resources.GetString("lePrinterType.Properties.Columns1"))});
            this.lePrinterType.Properties.DisplayMember = "Value";
            this.lePrinterType.Properties.MaxLength = 300;
            this.lePrinterType.Properties.NullText = resources.GetString("lePrinterType.Properties.NullText");
            this.lePrinterType.Properties.NullValuePrompt = resources.GetString("lePrinterType.Properties.NullValuePrompt");
            this.lePrinterType.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("lePrinterType.Properties.NullValuePromptShowForEmptyValue")));
            this.lePrinterType.Properties.ValueMember = "Key";
            this.lePrinterType.EditValueChanged += new System.EventHandler(this.lePrinterType_EditValueChanged);
            // 
            // leWindowsPrinters
            // 
            resources.ApplyResources(this.leWindowsPrinters, "leWindowsPrinters");
            this.leWindowsPrinters.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "WindowsPrinterName", true));
            this.leWindowsPrinters.Name = "leWindowsPrinters";
            this.leWindowsPrinters.Properties.AccessibleDescription = resources.GetString("leWindowsPrinters.Properties.AccessibleDescription");
            this.leWindowsPrinters.Properties.AccessibleName = resources.GetString("leWindowsPrinters.Properties.AccessibleName");
            this.leWindowsPrinters.Properties.AutoHeight = ((bool)(resources.GetObject("leWindowsPrinters.Properties.AutoHeight")));
            this.leWindowsPrinters.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leWindowsPrinters.Properties.Buttons"))))});
            this.leWindowsPrinters.Properties.DisplayMember = "windowsPrinterName";
            this.leWindowsPrinters.Properties.MaxLength = 300;
            this.leWindowsPrinters.Properties.NullText = resources.GetString("leWindowsPrinters.Properties.NullText");
            this.leWindowsPrinters.Properties.NullValuePrompt = resources.GetString("leWindowsPrinters.Properties.NullValuePrompt");
            this.leWindowsPrinters.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leWindowsPrinters.Properties.NullValuePromptShowForEmptyValue")));
            this.leWindowsPrinters.Properties.ValueMember = "windowsPrinterName";
            // 
            // txtInputFolder
            // 
            resources.ApplyResources(this.txtInputFolder, "txtInputFolder");
            this.txtInputFolder.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "InputFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtInputFolder.Name = "txtInputFolder";
            this.txtInputFolder.Properties.AccessibleDescription = resources.GetString("txtInputFolder.Properties.AccessibleDescription");
            this.txtInputFolder.Properties.AccessibleName = resources.GetString("txtInputFolder.Properties.AccessibleName");
            this.txtInputFolder.Properties.AutoHeight = ((bool)(resources.GetObject("txtInputFolder.Properties.AutoHeight")));
            this.txtInputFolder.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtInputFolder.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtInputFolder.Properties.Mask.AutoComplete")));
            this.txtInputFolder.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtInputFolder.Properties.Mask.BeepOnError")));
            this.txtInputFolder.Properties.Mask.EditMask = resources.GetString("txtInputFolder.Properties.Mask.EditMask");
            this.txtInputFolder.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtInputFolder.Properties.Mask.IgnoreMaskBlank")));
            this.txtInputFolder.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtInputFolder.Properties.Mask.MaskType")));
            this.txtInputFolder.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtInputFolder.Properties.Mask.PlaceHolder")));
            this.txtInputFolder.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtInputFolder.Properties.Mask.SaveLiteral")));
            this.txtInputFolder.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtInputFolder.Properties.Mask.ShowPlaceHolders")));
            this.txtInputFolder.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtInputFolder.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtInputFolder.Properties.MaxLength = 300;
            this.txtInputFolder.Properties.NullValuePrompt = resources.GetString("txtInputFolder.Properties.NullValuePrompt");
            this.txtInputFolder.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtInputFolder.Properties.NullValuePromptShowForEmptyValue")));
            this.txtInputFolder.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtInputFolder_ButtonClick);
            // 
            // txtOutputPath
            // 
            resources.ApplyResources(this.txtOutputPath, "txtOutputPath");
            this.txtOutputPath.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "OutputFolder", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.Properties.AccessibleDescription = resources.GetString("txtOutputPath.Properties.AccessibleDescription");
            this.txtOutputPath.Properties.AccessibleName = resources.GetString("txtOutputPath.Properties.AccessibleName");
            this.txtOutputPath.Properties.AutoHeight = ((bool)(resources.GetObject("txtOutputPath.Properties.AutoHeight")));
            this.txtOutputPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtOutputPath.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtOutputPath.Properties.Mask.AutoComplete")));
            this.txtOutputPath.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtOutputPath.Properties.Mask.BeepOnError")));
            this.txtOutputPath.Properties.Mask.EditMask = resources.GetString("txtOutputPath.Properties.Mask.EditMask");
            this.txtOutputPath.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtOutputPath.Properties.Mask.IgnoreMaskBlank")));
            this.txtOutputPath.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtOutputPath.Properties.Mask.MaskType")));
            this.txtOutputPath.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtOutputPath.Properties.Mask.PlaceHolder")));
            this.txtOutputPath.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtOutputPath.Properties.Mask.SaveLiteral")));
            this.txtOutputPath.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtOutputPath.Properties.Mask.ShowPlaceHolders")));
            this.txtOutputPath.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtOutputPath.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtOutputPath.Properties.MaxLength = 300;
            this.txtOutputPath.Properties.NullValuePrompt = resources.GetString("txtOutputPath.Properties.NullValuePrompt");
            this.txtOutputPath.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtOutputPath.Properties.NullValuePromptShowForEmptyValue")));
            this.txtOutputPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtOutputPath_ButtonClick);
            this.txtOutputPath.EditValueChanged += new System.EventHandler(this.txtOutputPath_EditValueChanged);
            // 
            // sbSave
            // 
            resources.ApplyResources(this.sbSave, "sbSave");
            this.sbSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbSave.ImageOptions.ImageIndex = ((int)(resources.GetObject("sbSave.ImageOptions.ImageIndex")));
            this.sbSave.Name = "sbSave";
            this.sbSave.Click += new System.EventHandler(this.sbSave_Click);
            // 
            // simpleButton1
            // 
            resources.ApplyResources(this.simpleButton1, "simpleButton1");
            this.simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.simpleButton1.ImageOptions.ImageIndex = ((int)(resources.GetObject("simpleButton1.ImageOptions.ImageIndex")));
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // labelControl5
            // 
            resources.ApplyResources(this.labelControl5, "labelControl5");
            this.labelControl5.Name = "labelControl5";
            // 
            // labelControl6
            // 
            resources.ApplyResources(this.labelControl6, "labelControl6");
            this.labelControl6.Name = "labelControl6";
            // 
            // lblPrinterPort
            // 
            resources.ApplyResources(this.lblPrinterPort, "lblPrinterPort");
            this.lblPrinterPort.Name = "lblPrinterPort";
            // 
            // txtPrinterPort
            // 
            resources.ApplyResources(this.txtPrinterPort, "txtPrinterPort");
            this.txtPrinterPort.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "PrinterPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtPrinterPort.Name = "txtPrinterPort";
            this.txtPrinterPort.Properties.AccessibleDescription = resources.GetString("txtPrinterPort.Properties.AccessibleDescription");
            this.txtPrinterPort.Properties.AccessibleName = resources.GetString("txtPrinterPort.Properties.AccessibleName");
            this.txtPrinterPort.Properties.AutoHeight = ((bool)(resources.GetObject("txtPrinterPort.Properties.AutoHeight")));
            this.txtPrinterPort.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtPrinterPort.Properties.Mask.AutoComplete")));
            this.txtPrinterPort.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtPrinterPort.Properties.Mask.BeepOnError")));
            this.txtPrinterPort.Properties.Mask.EditMask = resources.GetString("txtPrinterPort.Properties.Mask.EditMask");
            this.txtPrinterPort.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtPrinterPort.Properties.Mask.IgnoreMaskBlank")));
            this.txtPrinterPort.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtPrinterPort.Properties.Mask.MaskType")));
            this.txtPrinterPort.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtPrinterPort.Properties.Mask.PlaceHolder")));
            this.txtPrinterPort.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtPrinterPort.Properties.Mask.SaveLiteral")));
            this.txtPrinterPort.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtPrinterPort.Properties.Mask.ShowPlaceHolders")));
            this.txtPrinterPort.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtPrinterPort.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtPrinterPort.Properties.MaxLength = 300;
            this.txtPrinterPort.Properties.NullValuePrompt = resources.GetString("txtPrinterPort.Properties.NullValuePrompt");
            this.txtPrinterPort.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtPrinterPort.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // txtLocationNumber
            // 
            resources.ApplyResources(this.txtLocationNumber, "txtLocationNumber");
            this.txtLocationNumber.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "PrinterLocationNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtLocationNumber.Name = "txtLocationNumber";
            this.txtLocationNumber.Properties.AccessibleDescription = resources.GetString("txtLocationNumber.Properties.AccessibleDescription");
            this.txtLocationNumber.Properties.AccessibleName = resources.GetString("txtLocationNumber.Properties.AccessibleName");
            this.txtLocationNumber.Properties.AutoHeight = ((bool)(resources.GetObject("txtLocationNumber.Properties.AutoHeight")));
            this.txtLocationNumber.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtLocationNumber.Properties.Mask.AutoComplete")));
            this.txtLocationNumber.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtLocationNumber.Properties.Mask.BeepOnError")));
            this.txtLocationNumber.Properties.Mask.EditMask = resources.GetString("txtLocationNumber.Properties.Mask.EditMask");
            this.txtLocationNumber.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtLocationNumber.Properties.Mask.IgnoreMaskBlank")));
            this.txtLocationNumber.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtLocationNumber.Properties.Mask.MaskType")));
            this.txtLocationNumber.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtLocationNumber.Properties.Mask.PlaceHolder")));
            this.txtLocationNumber.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtLocationNumber.Properties.Mask.SaveLiteral")));
            this.txtLocationNumber.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtLocationNumber.Properties.Mask.ShowPlaceHolders")));
            this.txtLocationNumber.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtLocationNumber.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtLocationNumber.Properties.MaxLength = 300;
            this.txtLocationNumber.Properties.NullValuePrompt = resources.GetString("txtLocationNumber.Properties.NullValuePrompt");
            this.txtLocationNumber.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtLocationNumber.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // lblBranchOffice
            // 
            resources.ApplyResources(this.lblBranchOffice, "lblBranchOffice");
            this.lblBranchOffice.Name = "lblBranchOffice";
            // 
            // txtBranchOffice
            // 
            resources.ApplyResources(this.txtBranchOffice, "txtBranchOffice");
            this.txtBranchOffice.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "PrinterBranchOfficeNumber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.txtBranchOffice.Name = "txtBranchOffice";
            this.txtBranchOffice.Properties.AccessibleDescription = resources.GetString("txtBranchOffice.Properties.AccessibleDescription");
            this.txtBranchOffice.Properties.AccessibleName = resources.GetString("txtBranchOffice.Properties.AccessibleName");
            this.txtBranchOffice.Properties.AutoHeight = ((bool)(resources.GetObject("txtBranchOffice.Properties.AutoHeight")));
            this.txtBranchOffice.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtBranchOffice.Properties.Mask.AutoComplete")));
            this.txtBranchOffice.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtBranchOffice.Properties.Mask.BeepOnError")));
            this.txtBranchOffice.Properties.Mask.EditMask = resources.GetString("txtBranchOffice.Properties.Mask.EditMask");
            this.txtBranchOffice.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtBranchOffice.Properties.Mask.IgnoreMaskBlank")));
            this.txtBranchOffice.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtBranchOffice.Properties.Mask.MaskType")));
            this.txtBranchOffice.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtBranchOffice.Properties.Mask.PlaceHolder")));
            this.txtBranchOffice.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtBranchOffice.Properties.Mask.SaveLiteral")));
            this.txtBranchOffice.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtBranchOffice.Properties.Mask.ShowPlaceHolders")));
            this.txtBranchOffice.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtBranchOffice.Properties.Mask.UseMaskAsDisplayFormat")));
            this.txtBranchOffice.Properties.MaxLength = 300;
            this.txtBranchOffice.Properties.NullValuePrompt = resources.GetString("txtBranchOffice.Properties.NullValuePrompt");
            this.txtBranchOffice.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtBranchOffice.Properties.NullValuePromptShowForEmptyValue")));
            // 
            // lblLocationNumber
            // 
            resources.ApplyResources(this.lblLocationNumber, "lblLocationNumber");
            this.lblLocationNumber.Name = "lblLocationNumber";
            // 
            // labelControl7
            // 
            resources.ApplyResources(this.labelControl7, "labelControl7");
            this.labelControl7.Name = "labelControl7";
            // 
            // leDeviceTypes
            // 
            resources.ApplyResources(this.leDeviceTypes, "leDeviceTypes");
            this.leDeviceTypes.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpcPrinters, "PrinterDeviceType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.leDeviceTypes.Name = "leDeviceTypes";
            this.leDeviceTypes.Properties.AccessibleDescription = resources.GetString("leDeviceTypes.Properties.AccessibleDescription");
            this.leDeviceTypes.Properties.AccessibleName = resources.GetString("leDeviceTypes.Properties.AccessibleName");
            this.leDeviceTypes.Properties.AutoHeight = ((bool)(resources.GetObject("leDeviceTypes.Properties.AutoHeight")));
            this.leDeviceTypes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("leDeviceTypes.Properties.Buttons"))))});
            this.leDeviceTypes.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo(resources.GetString("leDeviceTypes.Properties.Columns"), resources.GetString("leDeviceTypes.Properties.Columns1"))});
            this.leDeviceTypes.Properties.DisplayMember = "Value";
            this.leDeviceTypes.Properties.MaxLength = 300;
            this.leDeviceTypes.Properties.NullText = resources.GetString("leDeviceTypes.Properties.NullText");
            this.leDeviceTypes.Properties.NullValuePrompt = resources.GetString("leDeviceTypes.Properties.NullValuePrompt");
            this.leDeviceTypes.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("leDeviceTypes.Properties.NullValuePromptShowForEmptyValue")));
            this.leDeviceTypes.Properties.ValueMember = "Key";
            // 
            // CharmReceiptPrinterSettingsDetail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.leDeviceTypes);
            this.Controls.Add(this.txtBranchOffice);
            this.Controls.Add(this.lblLocationNumber);
            this.Controls.Add(this.txtLocationNumber);
            this.Controls.Add(this.lblBranchOffice);
            this.Controls.Add(this.txtPrinterPort);
            this.Controls.Add(this.lblPrinterPort);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.sbSave);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.textEdit2);
            this.Controls.Add(this.textEdit1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.lePrinterType);
            this.Controls.Add(this.leWindowsPrinters);
            this.Controls.Add(this.txtInputFolder);
            this.Controls.Add(this.txtOutputPath);
            this.Name = "CharmReceiptPrinterSettingsDetail";
            this.Load += new System.EventHandler(this.CharmReceiptPrinterSettingsDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpcPrinters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lePrinterType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leWindowsPrinters.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtOutputPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrinterPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLocationNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBranchOffice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leDeviceTypes.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Xpo.XPCollection xpcPrinters;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit textEdit1;
        private DevExpress.XtraEditors.TextEdit textEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LookUpEdit lePrinterType;
        private DevExpress.XtraEditors.LookUpEdit leWindowsPrinters;
        private DevExpress.XtraEditors.ButtonEdit txtInputFolder;
        private DevExpress.XtraEditors.ButtonEdit txtOutputPath;
        private DevExpress.XtraEditors.SimpleButton sbSave;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl lblPrinterPort;
        private DevExpress.XtraEditors.TextEdit txtPrinterPort;
        private DevExpress.XtraEditors.TextEdit txtLocationNumber;
        private DevExpress.XtraEditors.LabelControl lblBranchOffice;
        private DevExpress.XtraEditors.TextEdit txtBranchOffice;
        private DevExpress.XtraEditors.LabelControl lblLocationNumber;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LookUpEdit leDeviceTypes;
    }
}
