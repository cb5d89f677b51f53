namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter;

partial class ArFiscalPrinterSettingsPropertyPage
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArFiscalPrinterSettingsPropertyPage));
        this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
        this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
        this.txtZCB6 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZCB6 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCB6 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCB6 = new DevExpress.XtraEditors.CheckEdit();
        this.txtZCB5 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZCB5 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCB5 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCB5 = new DevExpress.XtraEditors.CheckEdit();
        this.txtZCB4 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZCB4 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCB4 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCB4 = new DevExpress.XtraEditors.CheckEdit();
        this.txtZCB3 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZCB3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCB3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCB3 = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
        this.txtZCB1 = new DevExpress.XtraEditors.TextEdit();
        this.txtZCB2 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZCB2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckCenteredZCB1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCB2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCB2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCB1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCB1 = new DevExpress.XtraEditors.CheckEdit();
        this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
        this.txtZCA4 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZCA4 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCA4 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCA4 = new DevExpress.XtraEditors.CheckEdit();
        this.txtZCA3 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZCA3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCA3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCA3 = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
        this.txtZCA1 = new DevExpress.XtraEditors.TextEdit();
        this.txtZCA2 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZCA2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckCenteredZCA1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCA2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCA2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZCA1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZCA1 = new DevExpress.XtraEditors.CheckEdit();
        this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
        this.txtZEB3 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZEB3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZEB3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZEB3 = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
        this.txtZEB1 = new DevExpress.XtraEditors.TextEdit();
        this.txtZEB2 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZEB2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckCenteredZEB1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZEB2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZEB2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZEB1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZEB1 = new DevExpress.XtraEditors.CheckEdit();
        this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
        this.txtZEA3 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZEA3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZEA3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZEA3 = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
        this.txtZEA1 = new DevExpress.XtraEditors.TextEdit();
        this.txtZEA2 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZEA2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckCenteredZEA1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZEA2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZEA2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZEA1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZEA1 = new DevExpress.XtraEditors.CheckEdit();
        this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
        this.txtZD4 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZD4 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZD4 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZD4 = new DevExpress.XtraEditors.CheckEdit();
        this.txtZD3 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZD3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZD3 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZD3 = new DevExpress.XtraEditors.CheckEdit();
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.txtZD1 = new DevExpress.XtraEditors.TextEdit();
        this.txtZD2 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZD2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckCenteredZD1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZD2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZD2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZD1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZD1 = new DevExpress.XtraEditors.CheckEdit();
        this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
        this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
        this.txtZF1 = new DevExpress.XtraEditors.TextEdit();
        this.txtZF2 = new DevExpress.XtraEditors.TextEdit();
        this.ckCenteredZF2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckCenteredZF1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZF2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZF2 = new DevExpress.XtraEditors.CheckEdit();
        this.ckWideZF1 = new DevExpress.XtraEditors.CheckEdit();
        this.ckBoldZF1 = new DevExpress.XtraEditors.CheckEdit();
        this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
        this.xtraScrollableControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
        this.groupControl6.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB6.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB6.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB6.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB6.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB5.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
        this.groupControl5.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCA4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCA4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCA4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCA4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCA3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCA3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCA3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCA3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCA1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCA2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCA2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCA1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCA2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCA2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCA1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCA1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
        this.groupControl4.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEB3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEB3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEB3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEB3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEB1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEB2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEB2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEB1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEB2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEB2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEB1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEB1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
        this.groupControl3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEA3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEA3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEA3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEA3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEA1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEA2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEA2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEA1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEA2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEA2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEA1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEA1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
        this.groupControl2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZD4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZD4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZD4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZD4.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZD3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZD3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZD3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZD3.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZD1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZD2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZD2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZD1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZD2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZD2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZD1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZD1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
        this.groupControl1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZF1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZF2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZF2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZF1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZF2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZF2.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZF1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZF1.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
        this.SuspendLayout();
        // 
        // xtraScrollableControl1
        // 
        resources.ApplyResources(this.xtraScrollableControl1, "xtraScrollableControl1");
        this.xtraScrollableControl1.Controls.Add(this.groupControl6);
        this.xtraScrollableControl1.Controls.Add(this.groupControl5);
        this.xtraScrollableControl1.Controls.Add(this.groupControl4);
        this.xtraScrollableControl1.Controls.Add(this.groupControl3);
        this.xtraScrollableControl1.Controls.Add(this.groupControl2);
        this.xtraScrollableControl1.Controls.Add(this.groupControl1);
        this.xtraScrollableControl1.Name = "xtraScrollableControl1";
        // 
        // groupControl6
        // 
        resources.ApplyResources(this.groupControl6, "groupControl6");
        this.groupControl6.Controls.Add(this.txtZCB6);
        this.groupControl6.Controls.Add(this.ckCenteredZCB6);
        this.groupControl6.Controls.Add(this.ckBoldZCB6);
        this.groupControl6.Controls.Add(this.ckWideZCB6);
        this.groupControl6.Controls.Add(this.txtZCB5);
        this.groupControl6.Controls.Add(this.ckCenteredZCB5);
        this.groupControl6.Controls.Add(this.ckBoldZCB5);
        this.groupControl6.Controls.Add(this.ckWideZCB5);
        this.groupControl6.Controls.Add(this.txtZCB4);
        this.groupControl6.Controls.Add(this.ckCenteredZCB4);
        this.groupControl6.Controls.Add(this.ckBoldZCB4);
        this.groupControl6.Controls.Add(this.ckWideZCB4);
        this.groupControl6.Controls.Add(this.txtZCB3);
        this.groupControl6.Controls.Add(this.ckCenteredZCB3);
        this.groupControl6.Controls.Add(this.ckBoldZCB3);
        this.groupControl6.Controls.Add(this.ckWideZCB3);
        this.groupControl6.Controls.Add(this.labelControl21);
        this.groupControl6.Controls.Add(this.labelControl22);
        this.groupControl6.Controls.Add(this.labelControl23);
        this.groupControl6.Controls.Add(this.labelControl24);
        this.groupControl6.Controls.Add(this.txtZCB1);
        this.groupControl6.Controls.Add(this.txtZCB2);
        this.groupControl6.Controls.Add(this.ckCenteredZCB2);
        this.groupControl6.Controls.Add(this.ckCenteredZCB1);
        this.groupControl6.Controls.Add(this.ckBoldZCB2);
        this.groupControl6.Controls.Add(this.ckWideZCB2);
        this.groupControl6.Controls.Add(this.ckWideZCB1);
        this.groupControl6.Controls.Add(this.ckBoldZCB1);
        this.groupControl6.Name = "groupControl6";
        // 
        // txtZCB6
        // 
        resources.ApplyResources(this.txtZCB6, "txtZCB6");
        this.txtZCB6.Name = "txtZCB6";
        this.txtZCB6.Properties.AccessibleDescription = resources.GetString("txtZCB6.Properties.AccessibleDescription");
        this.txtZCB6.Properties.AccessibleName = resources.GetString("txtZCB6.Properties.AccessibleName");
        this.txtZCB6.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCB6.Properties.AutoHeight")));
        this.txtZCB6.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCB6.Properties.Mask.AutoComplete")));
        this.txtZCB6.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCB6.Properties.Mask.BeepOnError")));
        this.txtZCB6.Properties.Mask.EditMask = resources.GetString("txtZCB6.Properties.Mask.EditMask");
        this.txtZCB6.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCB6.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCB6.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCB6.Properties.Mask.MaskType")));
        this.txtZCB6.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCB6.Properties.Mask.PlaceHolder")));
        this.txtZCB6.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCB6.Properties.Mask.SaveLiteral")));
        this.txtZCB6.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCB6.Properties.Mask.ShowPlaceHolders")));
        this.txtZCB6.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCB6.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCB6.Properties.NullValuePrompt = resources.GetString("txtZCB6.Properties.NullValuePrompt");
        this.txtZCB6.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCB6.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZCB6
        // 
        resources.ApplyResources(this.ckCenteredZCB6, "ckCenteredZCB6");
        this.ckCenteredZCB6.Name = "ckCenteredZCB6";
        this.ckCenteredZCB6.Properties.AccessibleDescription = resources.GetString("ckCenteredZCB6.Properties.AccessibleDescription");
        this.ckCenteredZCB6.Properties.AccessibleName = resources.GetString("ckCenteredZCB6.Properties.AccessibleName");
        this.ckCenteredZCB6.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCB6.Properties.AutoHeight")));
        this.ckCenteredZCB6.Properties.Caption = resources.GetString("ckCenteredZCB6.Properties.Caption");
        this.ckCenteredZCB6.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCB6.Properties.DisplayValueChecked");
        this.ckCenteredZCB6.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCB6.Properties.DisplayValueGrayed");
        this.ckCenteredZCB6.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCB6.Properties.DisplayValueUnchecked");
        this.ckCenteredZCB6.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCB6.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCB6
        // 
        resources.ApplyResources(this.ckBoldZCB6, "ckBoldZCB6");
        this.ckBoldZCB6.Name = "ckBoldZCB6";
        this.ckBoldZCB6.Properties.AccessibleDescription = resources.GetString("ckBoldZCB6.Properties.AccessibleDescription");
        this.ckBoldZCB6.Properties.AccessibleName = resources.GetString("ckBoldZCB6.Properties.AccessibleName");
        this.ckBoldZCB6.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCB6.Properties.AutoHeight")));
        this.ckBoldZCB6.Properties.Caption = resources.GetString("ckBoldZCB6.Properties.Caption");
        this.ckBoldZCB6.Properties.DisplayValueChecked = resources.GetString("ckBoldZCB6.Properties.DisplayValueChecked");
        this.ckBoldZCB6.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCB6.Properties.DisplayValueGrayed");
        this.ckBoldZCB6.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCB6.Properties.DisplayValueUnchecked");
        this.ckBoldZCB6.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCB6.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCB6
        // 
        resources.ApplyResources(this.ckWideZCB6, "ckWideZCB6");
        this.ckWideZCB6.Name = "ckWideZCB6";
        this.ckWideZCB6.Properties.AccessibleDescription = resources.GetString("ckWideZCB6.Properties.AccessibleDescription");
        this.ckWideZCB6.Properties.AccessibleName = resources.GetString("ckWideZCB6.Properties.AccessibleName");
        this.ckWideZCB6.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCB6.Properties.AutoHeight")));
        this.ckWideZCB6.Properties.Caption = resources.GetString("ckWideZCB6.Properties.Caption");
        this.ckWideZCB6.Properties.DisplayValueChecked = resources.GetString("ckWideZCB6.Properties.DisplayValueChecked");
        this.ckWideZCB6.Properties.DisplayValueGrayed = resources.GetString("ckWideZCB6.Properties.DisplayValueGrayed");
        this.ckWideZCB6.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCB6.Properties.DisplayValueUnchecked");
        this.ckWideZCB6.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCB6.Properties.GlyphVerticalAlignment")));
        // 
        // txtZCB5
        // 
        resources.ApplyResources(this.txtZCB5, "txtZCB5");
        this.txtZCB5.Name = "txtZCB5";
        this.txtZCB5.Properties.AccessibleDescription = resources.GetString("txtZCB5.Properties.AccessibleDescription");
        this.txtZCB5.Properties.AccessibleName = resources.GetString("txtZCB5.Properties.AccessibleName");
        this.txtZCB5.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCB5.Properties.AutoHeight")));
        this.txtZCB5.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCB5.Properties.Mask.AutoComplete")));
        this.txtZCB5.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCB5.Properties.Mask.BeepOnError")));
        this.txtZCB5.Properties.Mask.EditMask = resources.GetString("txtZCB5.Properties.Mask.EditMask");
        this.txtZCB5.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCB5.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCB5.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCB5.Properties.Mask.MaskType")));
        this.txtZCB5.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCB5.Properties.Mask.PlaceHolder")));
        this.txtZCB5.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCB5.Properties.Mask.SaveLiteral")));
        this.txtZCB5.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCB5.Properties.Mask.ShowPlaceHolders")));
        this.txtZCB5.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCB5.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCB5.Properties.NullValuePrompt = resources.GetString("txtZCB5.Properties.NullValuePrompt");
        this.txtZCB5.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCB5.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZCB5
        // 
        resources.ApplyResources(this.ckCenteredZCB5, "ckCenteredZCB5");
        this.ckCenteredZCB5.Name = "ckCenteredZCB5";
        this.ckCenteredZCB5.Properties.AccessibleDescription = resources.GetString("ckCenteredZCB5.Properties.AccessibleDescription");
        this.ckCenteredZCB5.Properties.AccessibleName = resources.GetString("ckCenteredZCB5.Properties.AccessibleName");
        this.ckCenteredZCB5.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCB5.Properties.AutoHeight")));
        this.ckCenteredZCB5.Properties.Caption = resources.GetString("ckCenteredZCB5.Properties.Caption");
        this.ckCenteredZCB5.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCB5.Properties.DisplayValueChecked");
        this.ckCenteredZCB5.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCB5.Properties.DisplayValueGrayed");
        this.ckCenteredZCB5.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCB5.Properties.DisplayValueUnchecked");
        this.ckCenteredZCB5.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCB5.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCB5
        // 
        resources.ApplyResources(this.ckBoldZCB5, "ckBoldZCB5");
        this.ckBoldZCB5.Name = "ckBoldZCB5";
        this.ckBoldZCB5.Properties.AccessibleDescription = resources.GetString("ckBoldZCB5.Properties.AccessibleDescription");
        this.ckBoldZCB5.Properties.AccessibleName = resources.GetString("ckBoldZCB5.Properties.AccessibleName");
        this.ckBoldZCB5.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCB5.Properties.AutoHeight")));
        this.ckBoldZCB5.Properties.Caption = resources.GetString("ckBoldZCB5.Properties.Caption");
        this.ckBoldZCB5.Properties.DisplayValueChecked = resources.GetString("ckBoldZCB5.Properties.DisplayValueChecked");
        this.ckBoldZCB5.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCB5.Properties.DisplayValueGrayed");
        this.ckBoldZCB5.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCB5.Properties.DisplayValueUnchecked");
        this.ckBoldZCB5.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCB5.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCB5
        // 
        resources.ApplyResources(this.ckWideZCB5, "ckWideZCB5");
        this.ckWideZCB5.Name = "ckWideZCB5";
        this.ckWideZCB5.Properties.AccessibleDescription = resources.GetString("ckWideZCB5.Properties.AccessibleDescription");
        this.ckWideZCB5.Properties.AccessibleName = resources.GetString("ckWideZCB5.Properties.AccessibleName");
        this.ckWideZCB5.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCB5.Properties.AutoHeight")));
        this.ckWideZCB5.Properties.Caption = resources.GetString("ckWideZCB5.Properties.Caption");
        this.ckWideZCB5.Properties.DisplayValueChecked = resources.GetString("ckWideZCB5.Properties.DisplayValueChecked");
        this.ckWideZCB5.Properties.DisplayValueGrayed = resources.GetString("ckWideZCB5.Properties.DisplayValueGrayed");
        this.ckWideZCB5.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCB5.Properties.DisplayValueUnchecked");
        this.ckWideZCB5.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCB5.Properties.GlyphVerticalAlignment")));
        // 
        // txtZCB4
        // 
        resources.ApplyResources(this.txtZCB4, "txtZCB4");
        this.txtZCB4.Name = "txtZCB4";
        this.txtZCB4.Properties.AccessibleDescription = resources.GetString("txtZCB4.Properties.AccessibleDescription");
        this.txtZCB4.Properties.AccessibleName = resources.GetString("txtZCB4.Properties.AccessibleName");
        this.txtZCB4.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCB4.Properties.AutoHeight")));
        this.txtZCB4.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCB4.Properties.Mask.AutoComplete")));
        this.txtZCB4.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCB4.Properties.Mask.BeepOnError")));
        this.txtZCB4.Properties.Mask.EditMask = resources.GetString("txtZCB4.Properties.Mask.EditMask");
        this.txtZCB4.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCB4.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCB4.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCB4.Properties.Mask.MaskType")));
        this.txtZCB4.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCB4.Properties.Mask.PlaceHolder")));
        this.txtZCB4.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCB4.Properties.Mask.SaveLiteral")));
        this.txtZCB4.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCB4.Properties.Mask.ShowPlaceHolders")));
        this.txtZCB4.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCB4.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCB4.Properties.NullValuePrompt = resources.GetString("txtZCB4.Properties.NullValuePrompt");
        this.txtZCB4.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCB4.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZCB4
        // 
        resources.ApplyResources(this.ckCenteredZCB4, "ckCenteredZCB4");
        this.ckCenteredZCB4.Name = "ckCenteredZCB4";
        this.ckCenteredZCB4.Properties.AccessibleDescription = resources.GetString("ckCenteredZCB4.Properties.AccessibleDescription");
        this.ckCenteredZCB4.Properties.AccessibleName = resources.GetString("ckCenteredZCB4.Properties.AccessibleName");
        this.ckCenteredZCB4.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCB4.Properties.AutoHeight")));
        this.ckCenteredZCB4.Properties.Caption = resources.GetString("ckCenteredZCB4.Properties.Caption");
        this.ckCenteredZCB4.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCB4.Properties.DisplayValueChecked");
        this.ckCenteredZCB4.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCB4.Properties.DisplayValueGrayed");
        this.ckCenteredZCB4.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCB4.Properties.DisplayValueUnchecked");
        this.ckCenteredZCB4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCB4.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCB4
        // 
        resources.ApplyResources(this.ckBoldZCB4, "ckBoldZCB4");
        this.ckBoldZCB4.Name = "ckBoldZCB4";
        this.ckBoldZCB4.Properties.AccessibleDescription = resources.GetString("ckBoldZCB4.Properties.AccessibleDescription");
        this.ckBoldZCB4.Properties.AccessibleName = resources.GetString("ckBoldZCB4.Properties.AccessibleName");
        this.ckBoldZCB4.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCB4.Properties.AutoHeight")));
        this.ckBoldZCB4.Properties.Caption = resources.GetString("ckBoldZCB4.Properties.Caption");
        this.ckBoldZCB4.Properties.DisplayValueChecked = resources.GetString("ckBoldZCB4.Properties.DisplayValueChecked");
        this.ckBoldZCB4.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCB4.Properties.DisplayValueGrayed");
        this.ckBoldZCB4.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCB4.Properties.DisplayValueUnchecked");
        this.ckBoldZCB4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCB4.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCB4
        // 
        resources.ApplyResources(this.ckWideZCB4, "ckWideZCB4");
        this.ckWideZCB4.Name = "ckWideZCB4";
        this.ckWideZCB4.Properties.AccessibleDescription = resources.GetString("ckWideZCB4.Properties.AccessibleDescription");
        this.ckWideZCB4.Properties.AccessibleName = resources.GetString("ckWideZCB4.Properties.AccessibleName");
        this.ckWideZCB4.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCB4.Properties.AutoHeight")));
        this.ckWideZCB4.Properties.Caption = resources.GetString("ckWideZCB4.Properties.Caption");
        this.ckWideZCB4.Properties.DisplayValueChecked = resources.GetString("ckWideZCB4.Properties.DisplayValueChecked");
        this.ckWideZCB4.Properties.DisplayValueGrayed = resources.GetString("ckWideZCB4.Properties.DisplayValueGrayed");
        this.ckWideZCB4.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCB4.Properties.DisplayValueUnchecked");
        this.ckWideZCB4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCB4.Properties.GlyphVerticalAlignment")));
        // 
        // txtZCB3
        // 
        resources.ApplyResources(this.txtZCB3, "txtZCB3");
        this.txtZCB3.Name = "txtZCB3";
        this.txtZCB3.Properties.AccessibleDescription = resources.GetString("txtZCB3.Properties.AccessibleDescription");
        this.txtZCB3.Properties.AccessibleName = resources.GetString("txtZCB3.Properties.AccessibleName");
        this.txtZCB3.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCB3.Properties.AutoHeight")));
        this.txtZCB3.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCB3.Properties.Mask.AutoComplete")));
        this.txtZCB3.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCB3.Properties.Mask.BeepOnError")));
        this.txtZCB3.Properties.Mask.EditMask = resources.GetString("txtZCB3.Properties.Mask.EditMask");
        this.txtZCB3.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCB3.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCB3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCB3.Properties.Mask.MaskType")));
        this.txtZCB3.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCB3.Properties.Mask.PlaceHolder")));
        this.txtZCB3.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCB3.Properties.Mask.SaveLiteral")));
        this.txtZCB3.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCB3.Properties.Mask.ShowPlaceHolders")));
        this.txtZCB3.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCB3.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCB3.Properties.NullValuePrompt = resources.GetString("txtZCB3.Properties.NullValuePrompt");
        this.txtZCB3.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCB3.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZCB3
        // 
        resources.ApplyResources(this.ckCenteredZCB3, "ckCenteredZCB3");
        this.ckCenteredZCB3.Name = "ckCenteredZCB3";
        this.ckCenteredZCB3.Properties.AccessibleDescription = resources.GetString("ckCenteredZCB3.Properties.AccessibleDescription");
        this.ckCenteredZCB3.Properties.AccessibleName = resources.GetString("ckCenteredZCB3.Properties.AccessibleName");
        this.ckCenteredZCB3.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCB3.Properties.AutoHeight")));
        this.ckCenteredZCB3.Properties.Caption = resources.GetString("ckCenteredZCB3.Properties.Caption");
        this.ckCenteredZCB3.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCB3.Properties.DisplayValueChecked");
        this.ckCenteredZCB3.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCB3.Properties.DisplayValueGrayed");
        this.ckCenteredZCB3.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCB3.Properties.DisplayValueUnchecked");
        this.ckCenteredZCB3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCB3.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCB3
        // 
        resources.ApplyResources(this.ckBoldZCB3, "ckBoldZCB3");
        this.ckBoldZCB3.Name = "ckBoldZCB3";
        this.ckBoldZCB3.Properties.AccessibleDescription = resources.GetString("ckBoldZCB3.Properties.AccessibleDescription");
        this.ckBoldZCB3.Properties.AccessibleName = resources.GetString("ckBoldZCB3.Properties.AccessibleName");
        this.ckBoldZCB3.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCB3.Properties.AutoHeight")));
        this.ckBoldZCB3.Properties.Caption = resources.GetString("ckBoldZCB3.Properties.Caption");
        this.ckBoldZCB3.Properties.DisplayValueChecked = resources.GetString("ckBoldZCB3.Properties.DisplayValueChecked");
        this.ckBoldZCB3.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCB3.Properties.DisplayValueGrayed");
        this.ckBoldZCB3.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCB3.Properties.DisplayValueUnchecked");
        this.ckBoldZCB3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCB3.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCB3
        // 
        resources.ApplyResources(this.ckWideZCB3, "ckWideZCB3");
        this.ckWideZCB3.Name = "ckWideZCB3";
        this.ckWideZCB3.Properties.AccessibleDescription = resources.GetString("ckWideZCB3.Properties.AccessibleDescription");
        this.ckWideZCB3.Properties.AccessibleName = resources.GetString("ckWideZCB3.Properties.AccessibleName");
        this.ckWideZCB3.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCB3.Properties.AutoHeight")));
        this.ckWideZCB3.Properties.Caption = resources.GetString("ckWideZCB3.Properties.Caption");
        this.ckWideZCB3.Properties.DisplayValueChecked = resources.GetString("ckWideZCB3.Properties.DisplayValueChecked");
        this.ckWideZCB3.Properties.DisplayValueGrayed = resources.GetString("ckWideZCB3.Properties.DisplayValueGrayed");
        this.ckWideZCB3.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCB3.Properties.DisplayValueUnchecked");
        this.ckWideZCB3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCB3.Properties.GlyphVerticalAlignment")));
        // 
        // labelControl21
        // 
        resources.ApplyResources(this.labelControl21, "labelControl21");
        this.labelControl21.Name = "labelControl21";
        // 
        // labelControl22
        // 
        resources.ApplyResources(this.labelControl22, "labelControl22");
        this.labelControl22.Name = "labelControl22";
        // 
        // labelControl23
        // 
        resources.ApplyResources(this.labelControl23, "labelControl23");
        this.labelControl23.Name = "labelControl23";
        // 
        // labelControl24
        // 
        resources.ApplyResources(this.labelControl24, "labelControl24");
        this.labelControl24.Name = "labelControl24";
        // 
        // txtZCB1
        // 
        resources.ApplyResources(this.txtZCB1, "txtZCB1");
        this.txtZCB1.Name = "txtZCB1";
        this.txtZCB1.Properties.AccessibleDescription = resources.GetString("txtZCB1.Properties.AccessibleDescription");
        this.txtZCB1.Properties.AccessibleName = resources.GetString("txtZCB1.Properties.AccessibleName");
        this.txtZCB1.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCB1.Properties.AutoHeight")));
        this.txtZCB1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCB1.Properties.Mask.AutoComplete")));
        this.txtZCB1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCB1.Properties.Mask.BeepOnError")));
        this.txtZCB1.Properties.Mask.EditMask = resources.GetString("txtZCB1.Properties.Mask.EditMask");
        this.txtZCB1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCB1.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCB1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCB1.Properties.Mask.MaskType")));
        this.txtZCB1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCB1.Properties.Mask.PlaceHolder")));
        this.txtZCB1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCB1.Properties.Mask.SaveLiteral")));
        this.txtZCB1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCB1.Properties.Mask.ShowPlaceHolders")));
        this.txtZCB1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCB1.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCB1.Properties.NullValuePrompt = resources.GetString("txtZCB1.Properties.NullValuePrompt");
        this.txtZCB1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCB1.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // txtZCB2
        // 
        resources.ApplyResources(this.txtZCB2, "txtZCB2");
        this.txtZCB2.Name = "txtZCB2";
        this.txtZCB2.Properties.AccessibleDescription = resources.GetString("txtZCB2.Properties.AccessibleDescription");
        this.txtZCB2.Properties.AccessibleName = resources.GetString("txtZCB2.Properties.AccessibleName");
        this.txtZCB2.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCB2.Properties.AutoHeight")));
        this.txtZCB2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCB2.Properties.Mask.AutoComplete")));
        this.txtZCB2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCB2.Properties.Mask.BeepOnError")));
        this.txtZCB2.Properties.Mask.EditMask = resources.GetString("txtZCB2.Properties.Mask.EditMask");
        this.txtZCB2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCB2.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCB2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCB2.Properties.Mask.MaskType")));
        this.txtZCB2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCB2.Properties.Mask.PlaceHolder")));
        this.txtZCB2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCB2.Properties.Mask.SaveLiteral")));
        this.txtZCB2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCB2.Properties.Mask.ShowPlaceHolders")));
        this.txtZCB2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCB2.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCB2.Properties.NullValuePrompt = resources.GetString("txtZCB2.Properties.NullValuePrompt");
        this.txtZCB2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCB2.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZCB2
        // 
        resources.ApplyResources(this.ckCenteredZCB2, "ckCenteredZCB2");
        this.ckCenteredZCB2.Name = "ckCenteredZCB2";
        this.ckCenteredZCB2.Properties.AccessibleDescription = resources.GetString("ckCenteredZCB2.Properties.AccessibleDescription");
        this.ckCenteredZCB2.Properties.AccessibleName = resources.GetString("ckCenteredZCB2.Properties.AccessibleName");
        this.ckCenteredZCB2.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCB2.Properties.AutoHeight")));
        this.ckCenteredZCB2.Properties.Caption = resources.GetString("ckCenteredZCB2.Properties.Caption");
        this.ckCenteredZCB2.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCB2.Properties.DisplayValueChecked");
        this.ckCenteredZCB2.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCB2.Properties.DisplayValueGrayed");
        this.ckCenteredZCB2.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCB2.Properties.DisplayValueUnchecked");
        this.ckCenteredZCB2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCB2.Properties.GlyphVerticalAlignment")));
        // 
        // ckCenteredZCB1
        // 
        resources.ApplyResources(this.ckCenteredZCB1, "ckCenteredZCB1");
        this.ckCenteredZCB1.Name = "ckCenteredZCB1";
        this.ckCenteredZCB1.Properties.AccessibleDescription = resources.GetString("ckCenteredZCB1.Properties.AccessibleDescription");
        this.ckCenteredZCB1.Properties.AccessibleName = resources.GetString("ckCenteredZCB1.Properties.AccessibleName");
        this.ckCenteredZCB1.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCB1.Properties.AutoHeight")));
        this.ckCenteredZCB1.Properties.Caption = resources.GetString("ckCenteredZCB1.Properties.Caption");
        this.ckCenteredZCB1.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCB1.Properties.DisplayValueChecked");
        this.ckCenteredZCB1.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCB1.Properties.DisplayValueGrayed");
        this.ckCenteredZCB1.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCB1.Properties.DisplayValueUnchecked");
        this.ckCenteredZCB1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCB1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCB2
        // 
        resources.ApplyResources(this.ckBoldZCB2, "ckBoldZCB2");
        this.ckBoldZCB2.Name = "ckBoldZCB2";
        this.ckBoldZCB2.Properties.AccessibleDescription = resources.GetString("ckBoldZCB2.Properties.AccessibleDescription");
        this.ckBoldZCB2.Properties.AccessibleName = resources.GetString("ckBoldZCB2.Properties.AccessibleName");
        this.ckBoldZCB2.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCB2.Properties.AutoHeight")));
        this.ckBoldZCB2.Properties.Caption = resources.GetString("ckBoldZCB2.Properties.Caption");
        this.ckBoldZCB2.Properties.DisplayValueChecked = resources.GetString("ckBoldZCB2.Properties.DisplayValueChecked");
        this.ckBoldZCB2.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCB2.Properties.DisplayValueGrayed");
        this.ckBoldZCB2.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCB2.Properties.DisplayValueUnchecked");
        this.ckBoldZCB2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCB2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCB2
        // 
        resources.ApplyResources(this.ckWideZCB2, "ckWideZCB2");
        this.ckWideZCB2.Name = "ckWideZCB2";
        this.ckWideZCB2.Properties.AccessibleDescription = resources.GetString("ckWideZCB2.Properties.AccessibleDescription");
        this.ckWideZCB2.Properties.AccessibleName = resources.GetString("ckWideZCB2.Properties.AccessibleName");
        this.ckWideZCB2.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCB2.Properties.AutoHeight")));
        this.ckWideZCB2.Properties.Caption = resources.GetString("ckWideZCB2.Properties.Caption");
        this.ckWideZCB2.Properties.DisplayValueChecked = resources.GetString("ckWideZCB2.Properties.DisplayValueChecked");
        this.ckWideZCB2.Properties.DisplayValueGrayed = resources.GetString("ckWideZCB2.Properties.DisplayValueGrayed");
        this.ckWideZCB2.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCB2.Properties.DisplayValueUnchecked");
        this.ckWideZCB2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCB2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCB1
        // 
        resources.ApplyResources(this.ckWideZCB1, "ckWideZCB1");
        this.ckWideZCB1.Name = "ckWideZCB1";
        this.ckWideZCB1.Properties.AccessibleDescription = resources.GetString("ckWideZCB1.Properties.AccessibleDescription");
        this.ckWideZCB1.Properties.AccessibleName = resources.GetString("ckWideZCB1.Properties.AccessibleName");
        this.ckWideZCB1.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCB1.Properties.AutoHeight")));
        this.ckWideZCB1.Properties.Caption = resources.GetString("ckWideZCB1.Properties.Caption");
        this.ckWideZCB1.Properties.DisplayValueChecked = resources.GetString("ckWideZCB1.Properties.DisplayValueChecked");
        this.ckWideZCB1.Properties.DisplayValueGrayed = resources.GetString("ckWideZCB1.Properties.DisplayValueGrayed");
        this.ckWideZCB1.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCB1.Properties.DisplayValueUnchecked");
        this.ckWideZCB1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCB1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCB1
        // 
        resources.ApplyResources(this.ckBoldZCB1, "ckBoldZCB1");
        this.ckBoldZCB1.Name = "ckBoldZCB1";
        this.ckBoldZCB1.Properties.AccessibleDescription = resources.GetString("ckBoldZCB1.Properties.AccessibleDescription");
        this.ckBoldZCB1.Properties.AccessibleName = resources.GetString("ckBoldZCB1.Properties.AccessibleName");
        this.ckBoldZCB1.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCB1.Properties.AutoHeight")));
        this.ckBoldZCB1.Properties.Caption = resources.GetString("ckBoldZCB1.Properties.Caption");
        this.ckBoldZCB1.Properties.DisplayValueChecked = resources.GetString("ckBoldZCB1.Properties.DisplayValueChecked");
        this.ckBoldZCB1.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCB1.Properties.DisplayValueGrayed");
        this.ckBoldZCB1.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCB1.Properties.DisplayValueUnchecked");
        this.ckBoldZCB1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCB1.Properties.GlyphVerticalAlignment")));
        // 
        // groupControl5
        // 
        resources.ApplyResources(this.groupControl5, "groupControl5");
        this.groupControl5.Controls.Add(this.txtZCA4);
        this.groupControl5.Controls.Add(this.ckCenteredZCA4);
        this.groupControl5.Controls.Add(this.ckBoldZCA4);
        this.groupControl5.Controls.Add(this.ckWideZCA4);
        this.groupControl5.Controls.Add(this.txtZCA3);
        this.groupControl5.Controls.Add(this.ckCenteredZCA3);
        this.groupControl5.Controls.Add(this.ckBoldZCA3);
        this.groupControl5.Controls.Add(this.ckWideZCA3);
        this.groupControl5.Controls.Add(this.labelControl17);
        this.groupControl5.Controls.Add(this.labelControl18);
        this.groupControl5.Controls.Add(this.labelControl19);
        this.groupControl5.Controls.Add(this.labelControl20);
        this.groupControl5.Controls.Add(this.txtZCA1);
        this.groupControl5.Controls.Add(this.txtZCA2);
        this.groupControl5.Controls.Add(this.ckCenteredZCA2);
        this.groupControl5.Controls.Add(this.ckCenteredZCA1);
        this.groupControl5.Controls.Add(this.ckBoldZCA2);
        this.groupControl5.Controls.Add(this.ckWideZCA2);
        this.groupControl5.Controls.Add(this.ckWideZCA1);
        this.groupControl5.Controls.Add(this.ckBoldZCA1);
        this.groupControl5.Name = "groupControl5";
        // 
        // txtZCA4
        // 
        resources.ApplyResources(this.txtZCA4, "txtZCA4");
        this.txtZCA4.Name = "txtZCA4";
        this.txtZCA4.Properties.AccessibleDescription = resources.GetString("txtZCA4.Properties.AccessibleDescription");
        this.txtZCA4.Properties.AccessibleName = resources.GetString("txtZCA4.Properties.AccessibleName");
        this.txtZCA4.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCA4.Properties.AutoHeight")));
        this.txtZCA4.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCA4.Properties.Mask.AutoComplete")));
        this.txtZCA4.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCA4.Properties.Mask.BeepOnError")));
        this.txtZCA4.Properties.Mask.EditMask = resources.GetString("txtZCA4.Properties.Mask.EditMask");
        this.txtZCA4.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCA4.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCA4.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCA4.Properties.Mask.MaskType")));
        this.txtZCA4.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCA4.Properties.Mask.PlaceHolder")));
        this.txtZCA4.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCA4.Properties.Mask.SaveLiteral")));
        this.txtZCA4.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCA4.Properties.Mask.ShowPlaceHolders")));
        this.txtZCA4.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCA4.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCA4.Properties.NullValuePrompt = resources.GetString("txtZCA4.Properties.NullValuePrompt");
        this.txtZCA4.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCA4.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZCA4
        // 
        resources.ApplyResources(this.ckCenteredZCA4, "ckCenteredZCA4");
        this.ckCenteredZCA4.Name = "ckCenteredZCA4";
        this.ckCenteredZCA4.Properties.AccessibleDescription = resources.GetString("ckCenteredZCA4.Properties.AccessibleDescription");
        this.ckCenteredZCA4.Properties.AccessibleName = resources.GetString("ckCenteredZCA4.Properties.AccessibleName");
        this.ckCenteredZCA4.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCA4.Properties.AutoHeight")));
        this.ckCenteredZCA4.Properties.Caption = resources.GetString("ckCenteredZCA4.Properties.Caption");
        this.ckCenteredZCA4.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCA4.Properties.DisplayValueChecked");
        this.ckCenteredZCA4.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCA4.Properties.DisplayValueGrayed");
        this.ckCenteredZCA4.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCA4.Properties.DisplayValueUnchecked");
        this.ckCenteredZCA4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCA4.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCA4
        // 
        resources.ApplyResources(this.ckBoldZCA4, "ckBoldZCA4");
        this.ckBoldZCA4.Name = "ckBoldZCA4";
        this.ckBoldZCA4.Properties.AccessibleDescription = resources.GetString("ckBoldZCA4.Properties.AccessibleDescription");
        this.ckBoldZCA4.Properties.AccessibleName = resources.GetString("ckBoldZCA4.Properties.AccessibleName");
        this.ckBoldZCA4.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCA4.Properties.AutoHeight")));
        this.ckBoldZCA4.Properties.Caption = resources.GetString("ckBoldZCA4.Properties.Caption");
        this.ckBoldZCA4.Properties.DisplayValueChecked = resources.GetString("ckBoldZCA4.Properties.DisplayValueChecked");
        this.ckBoldZCA4.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCA4.Properties.DisplayValueGrayed");
        this.ckBoldZCA4.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCA4.Properties.DisplayValueUnchecked");
        this.ckBoldZCA4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCA4.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCA4
        // 
        resources.ApplyResources(this.ckWideZCA4, "ckWideZCA4");
        this.ckWideZCA4.Name = "ckWideZCA4";
        this.ckWideZCA4.Properties.AccessibleDescription = resources.GetString("ckWideZCA4.Properties.AccessibleDescription");
        this.ckWideZCA4.Properties.AccessibleName = resources.GetString("ckWideZCA4.Properties.AccessibleName");
        this.ckWideZCA4.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCA4.Properties.AutoHeight")));
        this.ckWideZCA4.Properties.Caption = resources.GetString("ckWideZCA4.Properties.Caption");
        this.ckWideZCA4.Properties.DisplayValueChecked = resources.GetString("ckWideZCA4.Properties.DisplayValueChecked");
        this.ckWideZCA4.Properties.DisplayValueGrayed = resources.GetString("ckWideZCA4.Properties.DisplayValueGrayed");
        this.ckWideZCA4.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCA4.Properties.DisplayValueUnchecked");
        this.ckWideZCA4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCA4.Properties.GlyphVerticalAlignment")));
        // 
        // txtZCA3
        // 
        resources.ApplyResources(this.txtZCA3, "txtZCA3");
        this.txtZCA3.Name = "txtZCA3";
        this.txtZCA3.Properties.AccessibleDescription = resources.GetString("txtZCA3.Properties.AccessibleDescription");
        this.txtZCA3.Properties.AccessibleName = resources.GetString("txtZCA3.Properties.AccessibleName");
        this.txtZCA3.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCA3.Properties.AutoHeight")));
        this.txtZCA3.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCA3.Properties.Mask.AutoComplete")));
        this.txtZCA3.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCA3.Properties.Mask.BeepOnError")));
        this.txtZCA3.Properties.Mask.EditMask = resources.GetString("txtZCA3.Properties.Mask.EditMask");
        this.txtZCA3.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCA3.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCA3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCA3.Properties.Mask.MaskType")));
        this.txtZCA3.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCA3.Properties.Mask.PlaceHolder")));
        this.txtZCA3.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCA3.Properties.Mask.SaveLiteral")));
        this.txtZCA3.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCA3.Properties.Mask.ShowPlaceHolders")));
        this.txtZCA3.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCA3.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCA3.Properties.NullValuePrompt = resources.GetString("txtZCA3.Properties.NullValuePrompt");
        this.txtZCA3.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCA3.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZCA3
        // 
        resources.ApplyResources(this.ckCenteredZCA3, "ckCenteredZCA3");
        this.ckCenteredZCA3.Name = "ckCenteredZCA3";
        this.ckCenteredZCA3.Properties.AccessibleDescription = resources.GetString("ckCenteredZCA3.Properties.AccessibleDescription");
        this.ckCenteredZCA3.Properties.AccessibleName = resources.GetString("ckCenteredZCA3.Properties.AccessibleName");
        this.ckCenteredZCA3.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCA3.Properties.AutoHeight")));
        this.ckCenteredZCA3.Properties.Caption = resources.GetString("ckCenteredZCA3.Properties.Caption");
        this.ckCenteredZCA3.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCA3.Properties.DisplayValueChecked");
        this.ckCenteredZCA3.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCA3.Properties.DisplayValueGrayed");
        this.ckCenteredZCA3.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCA3.Properties.DisplayValueUnchecked");
        this.ckCenteredZCA3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCA3.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCA3
        // 
        resources.ApplyResources(this.ckBoldZCA3, "ckBoldZCA3");
        this.ckBoldZCA3.Name = "ckBoldZCA3";
        this.ckBoldZCA3.Properties.AccessibleDescription = resources.GetString("ckBoldZCA3.Properties.AccessibleDescription");
        this.ckBoldZCA3.Properties.AccessibleName = resources.GetString("ckBoldZCA3.Properties.AccessibleName");
        this.ckBoldZCA3.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCA3.Properties.AutoHeight")));
        this.ckBoldZCA3.Properties.Caption = resources.GetString("ckBoldZCA3.Properties.Caption");
        this.ckBoldZCA3.Properties.DisplayValueChecked = resources.GetString("ckBoldZCA3.Properties.DisplayValueChecked");
        this.ckBoldZCA3.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCA3.Properties.DisplayValueGrayed");
        this.ckBoldZCA3.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCA3.Properties.DisplayValueUnchecked");
        this.ckBoldZCA3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCA3.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCA3
        // 
        resources.ApplyResources(this.ckWideZCA3, "ckWideZCA3");
        this.ckWideZCA3.Name = "ckWideZCA3";
        this.ckWideZCA3.Properties.AccessibleDescription = resources.GetString("ckWideZCA3.Properties.AccessibleDescription");
        this.ckWideZCA3.Properties.AccessibleName = resources.GetString("ckWideZCA3.Properties.AccessibleName");
        this.ckWideZCA3.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCA3.Properties.AutoHeight")));
        this.ckWideZCA3.Properties.Caption = resources.GetString("ckWideZCA3.Properties.Caption");
        this.ckWideZCA3.Properties.DisplayValueChecked = resources.GetString("ckWideZCA3.Properties.DisplayValueChecked");
        this.ckWideZCA3.Properties.DisplayValueGrayed = resources.GetString("ckWideZCA3.Properties.DisplayValueGrayed");
        this.ckWideZCA3.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCA3.Properties.DisplayValueUnchecked");
        this.ckWideZCA3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCA3.Properties.GlyphVerticalAlignment")));
        // 
        // labelControl17
        // 
        resources.ApplyResources(this.labelControl17, "labelControl17");
        this.labelControl17.Name = "labelControl17";
        // 
        // labelControl18
        // 
        resources.ApplyResources(this.labelControl18, "labelControl18");
        this.labelControl18.Name = "labelControl18";
        // 
        // labelControl19
        // 
        resources.ApplyResources(this.labelControl19, "labelControl19");
        this.labelControl19.Name = "labelControl19";
        // 
        // labelControl20
        // 
        resources.ApplyResources(this.labelControl20, "labelControl20");
        this.labelControl20.Name = "labelControl20";
        // 
        // txtZCA1
        // 
        resources.ApplyResources(this.txtZCA1, "txtZCA1");
        this.txtZCA1.Name = "txtZCA1";
        this.txtZCA1.Properties.AccessibleDescription = resources.GetString("txtZCA1.Properties.AccessibleDescription");
        this.txtZCA1.Properties.AccessibleName = resources.GetString("txtZCA1.Properties.AccessibleName");
        this.txtZCA1.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCA1.Properties.AutoHeight")));
        this.txtZCA1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCA1.Properties.Mask.AutoComplete")));
        this.txtZCA1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCA1.Properties.Mask.BeepOnError")));
        this.txtZCA1.Properties.Mask.EditMask = resources.GetString("txtZCA1.Properties.Mask.EditMask");
        this.txtZCA1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCA1.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCA1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCA1.Properties.Mask.MaskType")));
        this.txtZCA1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCA1.Properties.Mask.PlaceHolder")));
        this.txtZCA1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCA1.Properties.Mask.SaveLiteral")));
        this.txtZCA1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCA1.Properties.Mask.ShowPlaceHolders")));
        this.txtZCA1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCA1.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCA1.Properties.NullValuePrompt = resources.GetString("txtZCA1.Properties.NullValuePrompt");
        this.txtZCA1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCA1.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // txtZCA2
        // 
        resources.ApplyResources(this.txtZCA2, "txtZCA2");
        this.txtZCA2.Name = "txtZCA2";
        this.txtZCA2.Properties.AccessibleDescription = resources.GetString("txtZCA2.Properties.AccessibleDescription");
        this.txtZCA2.Properties.AccessibleName = resources.GetString("txtZCA2.Properties.AccessibleName");
        this.txtZCA2.Properties.AutoHeight = ((bool)(resources.GetObject("txtZCA2.Properties.AutoHeight")));
        this.txtZCA2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZCA2.Properties.Mask.AutoComplete")));
        this.txtZCA2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZCA2.Properties.Mask.BeepOnError")));
        this.txtZCA2.Properties.Mask.EditMask = resources.GetString("txtZCA2.Properties.Mask.EditMask");
        this.txtZCA2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZCA2.Properties.Mask.IgnoreMaskBlank")));
        this.txtZCA2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZCA2.Properties.Mask.MaskType")));
        this.txtZCA2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZCA2.Properties.Mask.PlaceHolder")));
        this.txtZCA2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZCA2.Properties.Mask.SaveLiteral")));
        this.txtZCA2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZCA2.Properties.Mask.ShowPlaceHolders")));
        this.txtZCA2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZCA2.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZCA2.Properties.NullValuePrompt = resources.GetString("txtZCA2.Properties.NullValuePrompt");
        this.txtZCA2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZCA2.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZCA2
        // 
        resources.ApplyResources(this.ckCenteredZCA2, "ckCenteredZCA2");
        this.ckCenteredZCA2.Name = "ckCenteredZCA2";
        this.ckCenteredZCA2.Properties.AccessibleDescription = resources.GetString("ckCenteredZCA2.Properties.AccessibleDescription");
        this.ckCenteredZCA2.Properties.AccessibleName = resources.GetString("ckCenteredZCA2.Properties.AccessibleName");
        this.ckCenteredZCA2.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCA2.Properties.AutoHeight")));
        this.ckCenteredZCA2.Properties.Caption = resources.GetString("ckCenteredZCA2.Properties.Caption");
        this.ckCenteredZCA2.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCA2.Properties.DisplayValueChecked");
        this.ckCenteredZCA2.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCA2.Properties.DisplayValueGrayed");
        this.ckCenteredZCA2.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCA2.Properties.DisplayValueUnchecked");
        this.ckCenteredZCA2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCA2.Properties.GlyphVerticalAlignment")));
        // 
        // ckCenteredZCA1
        // 
        resources.ApplyResources(this.ckCenteredZCA1, "ckCenteredZCA1");
        this.ckCenteredZCA1.Name = "ckCenteredZCA1";
        this.ckCenteredZCA1.Properties.AccessibleDescription = resources.GetString("ckCenteredZCA1.Properties.AccessibleDescription");
        this.ckCenteredZCA1.Properties.AccessibleName = resources.GetString("ckCenteredZCA1.Properties.AccessibleName");
        this.ckCenteredZCA1.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZCA1.Properties.AutoHeight")));
        this.ckCenteredZCA1.Properties.Caption = resources.GetString("ckCenteredZCA1.Properties.Caption");
        this.ckCenteredZCA1.Properties.DisplayValueChecked = resources.GetString("ckCenteredZCA1.Properties.DisplayValueChecked");
        this.ckCenteredZCA1.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZCA1.Properties.DisplayValueGrayed");
        this.ckCenteredZCA1.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZCA1.Properties.DisplayValueUnchecked");
        this.ckCenteredZCA1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZCA1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCA2
        // 
        resources.ApplyResources(this.ckBoldZCA2, "ckBoldZCA2");
        this.ckBoldZCA2.Name = "ckBoldZCA2";
        this.ckBoldZCA2.Properties.AccessibleDescription = resources.GetString("ckBoldZCA2.Properties.AccessibleDescription");
        this.ckBoldZCA2.Properties.AccessibleName = resources.GetString("ckBoldZCA2.Properties.AccessibleName");
        this.ckBoldZCA2.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCA2.Properties.AutoHeight")));
        this.ckBoldZCA2.Properties.Caption = resources.GetString("ckBoldZCA2.Properties.Caption");
        this.ckBoldZCA2.Properties.DisplayValueChecked = resources.GetString("ckBoldZCA2.Properties.DisplayValueChecked");
        this.ckBoldZCA2.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCA2.Properties.DisplayValueGrayed");
        this.ckBoldZCA2.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCA2.Properties.DisplayValueUnchecked");
        this.ckBoldZCA2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCA2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCA2
        // 
        resources.ApplyResources(this.ckWideZCA2, "ckWideZCA2");
        this.ckWideZCA2.Name = "ckWideZCA2";
        this.ckWideZCA2.Properties.AccessibleDescription = resources.GetString("ckWideZCA2.Properties.AccessibleDescription");
        this.ckWideZCA2.Properties.AccessibleName = resources.GetString("ckWideZCA2.Properties.AccessibleName");
        this.ckWideZCA2.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCA2.Properties.AutoHeight")));
        this.ckWideZCA2.Properties.Caption = resources.GetString("ckWideZCA2.Properties.Caption");
        this.ckWideZCA2.Properties.DisplayValueChecked = resources.GetString("ckWideZCA2.Properties.DisplayValueChecked");
        this.ckWideZCA2.Properties.DisplayValueGrayed = resources.GetString("ckWideZCA2.Properties.DisplayValueGrayed");
        this.ckWideZCA2.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCA2.Properties.DisplayValueUnchecked");
        this.ckWideZCA2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCA2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZCA1
        // 
        resources.ApplyResources(this.ckWideZCA1, "ckWideZCA1");
        this.ckWideZCA1.Name = "ckWideZCA1";
        this.ckWideZCA1.Properties.AccessibleDescription = resources.GetString("ckWideZCA1.Properties.AccessibleDescription");
        this.ckWideZCA1.Properties.AccessibleName = resources.GetString("ckWideZCA1.Properties.AccessibleName");
        this.ckWideZCA1.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZCA1.Properties.AutoHeight")));
        this.ckWideZCA1.Properties.Caption = resources.GetString("ckWideZCA1.Properties.Caption");
        this.ckWideZCA1.Properties.DisplayValueChecked = resources.GetString("ckWideZCA1.Properties.DisplayValueChecked");
        this.ckWideZCA1.Properties.DisplayValueGrayed = resources.GetString("ckWideZCA1.Properties.DisplayValueGrayed");
        this.ckWideZCA1.Properties.DisplayValueUnchecked = resources.GetString("ckWideZCA1.Properties.DisplayValueUnchecked");
        this.ckWideZCA1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZCA1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZCA1
        // 
        resources.ApplyResources(this.ckBoldZCA1, "ckBoldZCA1");
        this.ckBoldZCA1.Name = "ckBoldZCA1";
        this.ckBoldZCA1.Properties.AccessibleDescription = resources.GetString("ckBoldZCA1.Properties.AccessibleDescription");
        this.ckBoldZCA1.Properties.AccessibleName = resources.GetString("ckBoldZCA1.Properties.AccessibleName");
        this.ckBoldZCA1.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZCA1.Properties.AutoHeight")));
        this.ckBoldZCA1.Properties.Caption = resources.GetString("ckBoldZCA1.Properties.Caption");
        this.ckBoldZCA1.Properties.DisplayValueChecked = resources.GetString("ckBoldZCA1.Properties.DisplayValueChecked");
        this.ckBoldZCA1.Properties.DisplayValueGrayed = resources.GetString("ckBoldZCA1.Properties.DisplayValueGrayed");
        this.ckBoldZCA1.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZCA1.Properties.DisplayValueUnchecked");
        this.ckBoldZCA1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZCA1.Properties.GlyphVerticalAlignment")));
        // 
        // groupControl4
        // 
        resources.ApplyResources(this.groupControl4, "groupControl4");
        this.groupControl4.Controls.Add(this.txtZEB3);
        this.groupControl4.Controls.Add(this.ckCenteredZEB3);
        this.groupControl4.Controls.Add(this.ckBoldZEB3);
        this.groupControl4.Controls.Add(this.ckWideZEB3);
        this.groupControl4.Controls.Add(this.labelControl13);
        this.groupControl4.Controls.Add(this.labelControl14);
        this.groupControl4.Controls.Add(this.labelControl15);
        this.groupControl4.Controls.Add(this.labelControl16);
        this.groupControl4.Controls.Add(this.txtZEB1);
        this.groupControl4.Controls.Add(this.txtZEB2);
        this.groupControl4.Controls.Add(this.ckCenteredZEB2);
        this.groupControl4.Controls.Add(this.ckCenteredZEB1);
        this.groupControl4.Controls.Add(this.ckBoldZEB2);
        this.groupControl4.Controls.Add(this.ckWideZEB2);
        this.groupControl4.Controls.Add(this.ckWideZEB1);
        this.groupControl4.Controls.Add(this.ckBoldZEB1);
        this.groupControl4.Name = "groupControl4";
        // 
        // txtZEB3
        // 
        resources.ApplyResources(this.txtZEB3, "txtZEB3");
        this.txtZEB3.Name = "txtZEB3";
        this.txtZEB3.Properties.AccessibleDescription = resources.GetString("txtZEB3.Properties.AccessibleDescription");
        this.txtZEB3.Properties.AccessibleName = resources.GetString("txtZEB3.Properties.AccessibleName");
        this.txtZEB3.Properties.AutoHeight = ((bool)(resources.GetObject("txtZEB3.Properties.AutoHeight")));
        this.txtZEB3.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZEB3.Properties.Mask.AutoComplete")));
        this.txtZEB3.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZEB3.Properties.Mask.BeepOnError")));
        this.txtZEB3.Properties.Mask.EditMask = resources.GetString("txtZEB3.Properties.Mask.EditMask");
        this.txtZEB3.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZEB3.Properties.Mask.IgnoreMaskBlank")));
        this.txtZEB3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZEB3.Properties.Mask.MaskType")));
        this.txtZEB3.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZEB3.Properties.Mask.PlaceHolder")));
        this.txtZEB3.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZEB3.Properties.Mask.SaveLiteral")));
        this.txtZEB3.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZEB3.Properties.Mask.ShowPlaceHolders")));
        this.txtZEB3.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZEB3.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZEB3.Properties.NullValuePrompt = resources.GetString("txtZEB3.Properties.NullValuePrompt");
        this.txtZEB3.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZEB3.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZEB3
        // 
        resources.ApplyResources(this.ckCenteredZEB3, "ckCenteredZEB3");
        this.ckCenteredZEB3.Name = "ckCenteredZEB3";
        this.ckCenteredZEB3.Properties.AccessibleDescription = resources.GetString("ckCenteredZEB3.Properties.AccessibleDescription");
        this.ckCenteredZEB3.Properties.AccessibleName = resources.GetString("ckCenteredZEB3.Properties.AccessibleName");
        this.ckCenteredZEB3.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZEB3.Properties.AutoHeight")));
        this.ckCenteredZEB3.Properties.Caption = resources.GetString("ckCenteredZEB3.Properties.Caption");
        this.ckCenteredZEB3.Properties.DisplayValueChecked = resources.GetString("ckCenteredZEB3.Properties.DisplayValueChecked");
        this.ckCenteredZEB3.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZEB3.Properties.DisplayValueGrayed");
        this.ckCenteredZEB3.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZEB3.Properties.DisplayValueUnchecked");
        this.ckCenteredZEB3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZEB3.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZEB3
        // 
        resources.ApplyResources(this.ckBoldZEB3, "ckBoldZEB3");
        this.ckBoldZEB3.Name = "ckBoldZEB3";
        this.ckBoldZEB3.Properties.AccessibleDescription = resources.GetString("ckBoldZEB3.Properties.AccessibleDescription");
        this.ckBoldZEB3.Properties.AccessibleName = resources.GetString("ckBoldZEB3.Properties.AccessibleName");
        this.ckBoldZEB3.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZEB3.Properties.AutoHeight")));
        this.ckBoldZEB3.Properties.Caption = resources.GetString("ckBoldZEB3.Properties.Caption");
        this.ckBoldZEB3.Properties.DisplayValueChecked = resources.GetString("ckBoldZEB3.Properties.DisplayValueChecked");
        this.ckBoldZEB3.Properties.DisplayValueGrayed = resources.GetString("ckBoldZEB3.Properties.DisplayValueGrayed");
        this.ckBoldZEB3.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZEB3.Properties.DisplayValueUnchecked");
        this.ckBoldZEB3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZEB3.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZEB3
        // 
        resources.ApplyResources(this.ckWideZEB3, "ckWideZEB3");
        this.ckWideZEB3.Name = "ckWideZEB3";
        this.ckWideZEB3.Properties.AccessibleDescription = resources.GetString("ckWideZEB3.Properties.AccessibleDescription");
        this.ckWideZEB3.Properties.AccessibleName = resources.GetString("ckWideZEB3.Properties.AccessibleName");
        this.ckWideZEB3.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZEB3.Properties.AutoHeight")));
        this.ckWideZEB3.Properties.Caption = resources.GetString("ckWideZEB3.Properties.Caption");
        this.ckWideZEB3.Properties.DisplayValueChecked = resources.GetString("ckWideZEB3.Properties.DisplayValueChecked");
        this.ckWideZEB3.Properties.DisplayValueGrayed = resources.GetString("ckWideZEB3.Properties.DisplayValueGrayed");
        this.ckWideZEB3.Properties.DisplayValueUnchecked = resources.GetString("ckWideZEB3.Properties.DisplayValueUnchecked");
        this.ckWideZEB3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZEB3.Properties.GlyphVerticalAlignment")));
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
        // txtZEB1
        // 
        resources.ApplyResources(this.txtZEB1, "txtZEB1");
        this.txtZEB1.Name = "txtZEB1";
        this.txtZEB1.Properties.AccessibleDescription = resources.GetString("txtZEB1.Properties.AccessibleDescription");
        this.txtZEB1.Properties.AccessibleName = resources.GetString("txtZEB1.Properties.AccessibleName");
        this.txtZEB1.Properties.AutoHeight = ((bool)(resources.GetObject("txtZEB1.Properties.AutoHeight")));
        this.txtZEB1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZEB1.Properties.Mask.AutoComplete")));
        this.txtZEB1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZEB1.Properties.Mask.BeepOnError")));
        this.txtZEB1.Properties.Mask.EditMask = resources.GetString("txtZEB1.Properties.Mask.EditMask");
        this.txtZEB1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZEB1.Properties.Mask.IgnoreMaskBlank")));
        this.txtZEB1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZEB1.Properties.Mask.MaskType")));
        this.txtZEB1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZEB1.Properties.Mask.PlaceHolder")));
        this.txtZEB1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZEB1.Properties.Mask.SaveLiteral")));
        this.txtZEB1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZEB1.Properties.Mask.ShowPlaceHolders")));
        this.txtZEB1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZEB1.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZEB1.Properties.NullValuePrompt = resources.GetString("txtZEB1.Properties.NullValuePrompt");
        this.txtZEB1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZEB1.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // txtZEB2
        // 
        resources.ApplyResources(this.txtZEB2, "txtZEB2");
        this.txtZEB2.Name = "txtZEB2";
        this.txtZEB2.Properties.AccessibleDescription = resources.GetString("txtZEB2.Properties.AccessibleDescription");
        this.txtZEB2.Properties.AccessibleName = resources.GetString("txtZEB2.Properties.AccessibleName");
        this.txtZEB2.Properties.AutoHeight = ((bool)(resources.GetObject("txtZEB2.Properties.AutoHeight")));
        this.txtZEB2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZEB2.Properties.Mask.AutoComplete")));
        this.txtZEB2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZEB2.Properties.Mask.BeepOnError")));
        this.txtZEB2.Properties.Mask.EditMask = resources.GetString("txtZEB2.Properties.Mask.EditMask");
        this.txtZEB2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZEB2.Properties.Mask.IgnoreMaskBlank")));
        this.txtZEB2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZEB2.Properties.Mask.MaskType")));
        this.txtZEB2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZEB2.Properties.Mask.PlaceHolder")));
        this.txtZEB2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZEB2.Properties.Mask.SaveLiteral")));
        this.txtZEB2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZEB2.Properties.Mask.ShowPlaceHolders")));
        this.txtZEB2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZEB2.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZEB2.Properties.NullValuePrompt = resources.GetString("txtZEB2.Properties.NullValuePrompt");
        this.txtZEB2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZEB2.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZEB2
        // 
        resources.ApplyResources(this.ckCenteredZEB2, "ckCenteredZEB2");
        this.ckCenteredZEB2.Name = "ckCenteredZEB2";
        this.ckCenteredZEB2.Properties.AccessibleDescription = resources.GetString("ckCenteredZEB2.Properties.AccessibleDescription");
        this.ckCenteredZEB2.Properties.AccessibleName = resources.GetString("ckCenteredZEB2.Properties.AccessibleName");
        this.ckCenteredZEB2.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZEB2.Properties.AutoHeight")));
        this.ckCenteredZEB2.Properties.Caption = resources.GetString("ckCenteredZEB2.Properties.Caption");
        this.ckCenteredZEB2.Properties.DisplayValueChecked = resources.GetString("ckCenteredZEB2.Properties.DisplayValueChecked");
        this.ckCenteredZEB2.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZEB2.Properties.DisplayValueGrayed");
        this.ckCenteredZEB2.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZEB2.Properties.DisplayValueUnchecked");
        this.ckCenteredZEB2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZEB2.Properties.GlyphVerticalAlignment")));
        // 
        // ckCenteredZEB1
        // 
        resources.ApplyResources(this.ckCenteredZEB1, "ckCenteredZEB1");
        this.ckCenteredZEB1.Name = "ckCenteredZEB1";
        this.ckCenteredZEB1.Properties.AccessibleDescription = resources.GetString("ckCenteredZEB1.Properties.AccessibleDescription");
        this.ckCenteredZEB1.Properties.AccessibleName = resources.GetString("ckCenteredZEB1.Properties.AccessibleName");
        this.ckCenteredZEB1.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZEB1.Properties.AutoHeight")));
        this.ckCenteredZEB1.Properties.Caption = resources.GetString("ckCenteredZEB1.Properties.Caption");
        this.ckCenteredZEB1.Properties.DisplayValueChecked = resources.GetString("ckCenteredZEB1.Properties.DisplayValueChecked");
        this.ckCenteredZEB1.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZEB1.Properties.DisplayValueGrayed");
        this.ckCenteredZEB1.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZEB1.Properties.DisplayValueUnchecked");
        this.ckCenteredZEB1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZEB1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZEB2
        // 
        resources.ApplyResources(this.ckBoldZEB2, "ckBoldZEB2");
        this.ckBoldZEB2.Name = "ckBoldZEB2";
        this.ckBoldZEB2.Properties.AccessibleDescription = resources.GetString("ckBoldZEB2.Properties.AccessibleDescription");
        this.ckBoldZEB2.Properties.AccessibleName = resources.GetString("ckBoldZEB2.Properties.AccessibleName");
        this.ckBoldZEB2.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZEB2.Properties.AutoHeight")));
        this.ckBoldZEB2.Properties.Caption = resources.GetString("ckBoldZEB2.Properties.Caption");
        this.ckBoldZEB2.Properties.DisplayValueChecked = resources.GetString("ckBoldZEB2.Properties.DisplayValueChecked");
        this.ckBoldZEB2.Properties.DisplayValueGrayed = resources.GetString("ckBoldZEB2.Properties.DisplayValueGrayed");
        this.ckBoldZEB2.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZEB2.Properties.DisplayValueUnchecked");
        this.ckBoldZEB2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZEB2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZEB2
        // 
        resources.ApplyResources(this.ckWideZEB2, "ckWideZEB2");
        this.ckWideZEB2.Name = "ckWideZEB2";
        this.ckWideZEB2.Properties.AccessibleDescription = resources.GetString("ckWideZEB2.Properties.AccessibleDescription");
        this.ckWideZEB2.Properties.AccessibleName = resources.GetString("ckWideZEB2.Properties.AccessibleName");
        this.ckWideZEB2.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZEB2.Properties.AutoHeight")));
        this.ckWideZEB2.Properties.Caption = resources.GetString("ckWideZEB2.Properties.Caption");
        this.ckWideZEB2.Properties.DisplayValueChecked = resources.GetString("ckWideZEB2.Properties.DisplayValueChecked");
        this.ckWideZEB2.Properties.DisplayValueGrayed = resources.GetString("ckWideZEB2.Properties.DisplayValueGrayed");
        this.ckWideZEB2.Properties.DisplayValueUnchecked = resources.GetString("ckWideZEB2.Properties.DisplayValueUnchecked");
        this.ckWideZEB2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZEB2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZEB1
        // 
        resources.ApplyResources(this.ckWideZEB1, "ckWideZEB1");
        this.ckWideZEB1.Name = "ckWideZEB1";
        this.ckWideZEB1.Properties.AccessibleDescription = resources.GetString("ckWideZEB1.Properties.AccessibleDescription");
        this.ckWideZEB1.Properties.AccessibleName = resources.GetString("ckWideZEB1.Properties.AccessibleName");
        this.ckWideZEB1.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZEB1.Properties.AutoHeight")));
        this.ckWideZEB1.Properties.Caption = resources.GetString("ckWideZEB1.Properties.Caption");
        this.ckWideZEB1.Properties.DisplayValueChecked = resources.GetString("ckWideZEB1.Properties.DisplayValueChecked");
        this.ckWideZEB1.Properties.DisplayValueGrayed = resources.GetString("ckWideZEB1.Properties.DisplayValueGrayed");
        this.ckWideZEB1.Properties.DisplayValueUnchecked = resources.GetString("ckWideZEB1.Properties.DisplayValueUnchecked");
        this.ckWideZEB1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZEB1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZEB1
        // 
        resources.ApplyResources(this.ckBoldZEB1, "ckBoldZEB1");
        this.ckBoldZEB1.Name = "ckBoldZEB1";
        this.ckBoldZEB1.Properties.AccessibleDescription = resources.GetString("ckBoldZEB1.Properties.AccessibleDescription");
        this.ckBoldZEB1.Properties.AccessibleName = resources.GetString("ckBoldZEB1.Properties.AccessibleName");
        this.ckBoldZEB1.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZEB1.Properties.AutoHeight")));
        this.ckBoldZEB1.Properties.Caption = resources.GetString("ckBoldZEB1.Properties.Caption");
        this.ckBoldZEB1.Properties.DisplayValueChecked = resources.GetString("ckBoldZEB1.Properties.DisplayValueChecked");
        this.ckBoldZEB1.Properties.DisplayValueGrayed = resources.GetString("ckBoldZEB1.Properties.DisplayValueGrayed");
        this.ckBoldZEB1.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZEB1.Properties.DisplayValueUnchecked");
        this.ckBoldZEB1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZEB1.Properties.GlyphVerticalAlignment")));
        // 
        // groupControl3
        // 
        resources.ApplyResources(this.groupControl3, "groupControl3");
        this.groupControl3.Controls.Add(this.txtZEA3);
        this.groupControl3.Controls.Add(this.ckCenteredZEA3);
        this.groupControl3.Controls.Add(this.ckBoldZEA3);
        this.groupControl3.Controls.Add(this.ckWideZEA3);
        this.groupControl3.Controls.Add(this.labelControl9);
        this.groupControl3.Controls.Add(this.labelControl10);
        this.groupControl3.Controls.Add(this.labelControl11);
        this.groupControl3.Controls.Add(this.labelControl12);
        this.groupControl3.Controls.Add(this.txtZEA1);
        this.groupControl3.Controls.Add(this.txtZEA2);
        this.groupControl3.Controls.Add(this.ckCenteredZEA2);
        this.groupControl3.Controls.Add(this.ckCenteredZEA1);
        this.groupControl3.Controls.Add(this.ckBoldZEA2);
        this.groupControl3.Controls.Add(this.ckWideZEA2);
        this.groupControl3.Controls.Add(this.ckWideZEA1);
        this.groupControl3.Controls.Add(this.ckBoldZEA1);
        this.groupControl3.Name = "groupControl3";
        // 
        // txtZEA3
        // 
        resources.ApplyResources(this.txtZEA3, "txtZEA3");
        this.txtZEA3.Name = "txtZEA3";
        this.txtZEA3.Properties.AccessibleDescription = resources.GetString("txtZEA3.Properties.AccessibleDescription");
        this.txtZEA3.Properties.AccessibleName = resources.GetString("txtZEA3.Properties.AccessibleName");
        this.txtZEA3.Properties.AutoHeight = ((bool)(resources.GetObject("txtZEA3.Properties.AutoHeight")));
        this.txtZEA3.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZEA3.Properties.Mask.AutoComplete")));
        this.txtZEA3.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZEA3.Properties.Mask.BeepOnError")));
        this.txtZEA3.Properties.Mask.EditMask = resources.GetString("txtZEA3.Properties.Mask.EditMask");
        this.txtZEA3.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZEA3.Properties.Mask.IgnoreMaskBlank")));
        this.txtZEA3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZEA3.Properties.Mask.MaskType")));
        this.txtZEA3.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZEA3.Properties.Mask.PlaceHolder")));
        this.txtZEA3.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZEA3.Properties.Mask.SaveLiteral")));
        this.txtZEA3.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZEA3.Properties.Mask.ShowPlaceHolders")));
        this.txtZEA3.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZEA3.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZEA3.Properties.NullValuePrompt = resources.GetString("txtZEA3.Properties.NullValuePrompt");
        this.txtZEA3.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZEA3.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZEA3
        // 
        resources.ApplyResources(this.ckCenteredZEA3, "ckCenteredZEA3");
        this.ckCenteredZEA3.Name = "ckCenteredZEA3";
        this.ckCenteredZEA3.Properties.AccessibleDescription = resources.GetString("ckCenteredZEA3.Properties.AccessibleDescription");
        this.ckCenteredZEA3.Properties.AccessibleName = resources.GetString("ckCenteredZEA3.Properties.AccessibleName");
        this.ckCenteredZEA3.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZEA3.Properties.AutoHeight")));
        this.ckCenteredZEA3.Properties.Caption = resources.GetString("ckCenteredZEA3.Properties.Caption");
        this.ckCenteredZEA3.Properties.DisplayValueChecked = resources.GetString("ckCenteredZEA3.Properties.DisplayValueChecked");
        this.ckCenteredZEA3.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZEA3.Properties.DisplayValueGrayed");
        this.ckCenteredZEA3.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZEA3.Properties.DisplayValueUnchecked");
        this.ckCenteredZEA3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZEA3.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZEA3
        // 
        resources.ApplyResources(this.ckBoldZEA3, "ckBoldZEA3");
        this.ckBoldZEA3.Name = "ckBoldZEA3";
        this.ckBoldZEA3.Properties.AccessibleDescription = resources.GetString("ckBoldZEA3.Properties.AccessibleDescription");
        this.ckBoldZEA3.Properties.AccessibleName = resources.GetString("ckBoldZEA3.Properties.AccessibleName");
        this.ckBoldZEA3.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZEA3.Properties.AutoHeight")));
        this.ckBoldZEA3.Properties.Caption = resources.GetString("ckBoldZEA3.Properties.Caption");
        this.ckBoldZEA3.Properties.DisplayValueChecked = resources.GetString("ckBoldZEA3.Properties.DisplayValueChecked");
        this.ckBoldZEA3.Properties.DisplayValueGrayed = resources.GetString("ckBoldZEA3.Properties.DisplayValueGrayed");
        this.ckBoldZEA3.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZEA3.Properties.DisplayValueUnchecked");
        this.ckBoldZEA3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZEA3.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZEA3
        // 
        resources.ApplyResources(this.ckWideZEA3, "ckWideZEA3");
        this.ckWideZEA3.Name = "ckWideZEA3";
        this.ckWideZEA3.Properties.AccessibleDescription = resources.GetString("ckWideZEA3.Properties.AccessibleDescription");
        this.ckWideZEA3.Properties.AccessibleName = resources.GetString("ckWideZEA3.Properties.AccessibleName");
        this.ckWideZEA3.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZEA3.Properties.AutoHeight")));
        this.ckWideZEA3.Properties.Caption = resources.GetString("ckWideZEA3.Properties.Caption");
        this.ckWideZEA3.Properties.DisplayValueChecked = resources.GetString("ckWideZEA3.Properties.DisplayValueChecked");
        this.ckWideZEA3.Properties.DisplayValueGrayed = resources.GetString("ckWideZEA3.Properties.DisplayValueGrayed");
        this.ckWideZEA3.Properties.DisplayValueUnchecked = resources.GetString("ckWideZEA3.Properties.DisplayValueUnchecked");
        this.ckWideZEA3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZEA3.Properties.GlyphVerticalAlignment")));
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
        // labelControl11
        // 
        resources.ApplyResources(this.labelControl11, "labelControl11");
        this.labelControl11.Name = "labelControl11";
        // 
        // labelControl12
        // 
        resources.ApplyResources(this.labelControl12, "labelControl12");
        this.labelControl12.Name = "labelControl12";
        // 
        // txtZEA1
        // 
        resources.ApplyResources(this.txtZEA1, "txtZEA1");
        this.txtZEA1.Name = "txtZEA1";
        this.txtZEA1.Properties.AccessibleDescription = resources.GetString("txtZEA1.Properties.AccessibleDescription");
        this.txtZEA1.Properties.AccessibleName = resources.GetString("txtZEA1.Properties.AccessibleName");
        this.txtZEA1.Properties.AutoHeight = ((bool)(resources.GetObject("txtZEA1.Properties.AutoHeight")));
        this.txtZEA1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZEA1.Properties.Mask.AutoComplete")));
        this.txtZEA1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZEA1.Properties.Mask.BeepOnError")));
        this.txtZEA1.Properties.Mask.EditMask = resources.GetString("txtZEA1.Properties.Mask.EditMask");
        this.txtZEA1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZEA1.Properties.Mask.IgnoreMaskBlank")));
        this.txtZEA1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZEA1.Properties.Mask.MaskType")));
        this.txtZEA1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZEA1.Properties.Mask.PlaceHolder")));
        this.txtZEA1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZEA1.Properties.Mask.SaveLiteral")));
        this.txtZEA1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZEA1.Properties.Mask.ShowPlaceHolders")));
        this.txtZEA1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZEA1.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZEA1.Properties.NullValuePrompt = resources.GetString("txtZEA1.Properties.NullValuePrompt");
        this.txtZEA1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZEA1.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // txtZEA2
        // 
        resources.ApplyResources(this.txtZEA2, "txtZEA2");
        this.txtZEA2.Name = "txtZEA2";
        this.txtZEA2.Properties.AccessibleDescription = resources.GetString("txtZEA2.Properties.AccessibleDescription");
        this.txtZEA2.Properties.AccessibleName = resources.GetString("txtZEA2.Properties.AccessibleName");
        this.txtZEA2.Properties.AutoHeight = ((bool)(resources.GetObject("txtZEA2.Properties.AutoHeight")));
        this.txtZEA2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZEA2.Properties.Mask.AutoComplete")));
        this.txtZEA2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZEA2.Properties.Mask.BeepOnError")));
        this.txtZEA2.Properties.Mask.EditMask = resources.GetString("txtZEA2.Properties.Mask.EditMask");
        this.txtZEA2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZEA2.Properties.Mask.IgnoreMaskBlank")));
        this.txtZEA2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZEA2.Properties.Mask.MaskType")));
        this.txtZEA2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZEA2.Properties.Mask.PlaceHolder")));
        this.txtZEA2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZEA2.Properties.Mask.SaveLiteral")));
        this.txtZEA2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZEA2.Properties.Mask.ShowPlaceHolders")));
        this.txtZEA2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZEA2.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZEA2.Properties.NullValuePrompt = resources.GetString("txtZEA2.Properties.NullValuePrompt");
        this.txtZEA2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZEA2.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZEA2
        // 
        resources.ApplyResources(this.ckCenteredZEA2, "ckCenteredZEA2");
        this.ckCenteredZEA2.Name = "ckCenteredZEA2";
        this.ckCenteredZEA2.Properties.AccessibleDescription = resources.GetString("ckCenteredZEA2.Properties.AccessibleDescription");
        this.ckCenteredZEA2.Properties.AccessibleName = resources.GetString("ckCenteredZEA2.Properties.AccessibleName");
        this.ckCenteredZEA2.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZEA2.Properties.AutoHeight")));
        this.ckCenteredZEA2.Properties.Caption = resources.GetString("ckCenteredZEA2.Properties.Caption");
        this.ckCenteredZEA2.Properties.DisplayValueChecked = resources.GetString("ckCenteredZEA2.Properties.DisplayValueChecked");
        this.ckCenteredZEA2.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZEA2.Properties.DisplayValueGrayed");
        this.ckCenteredZEA2.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZEA2.Properties.DisplayValueUnchecked");
        this.ckCenteredZEA2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZEA2.Properties.GlyphVerticalAlignment")));
        // 
        // ckCenteredZEA1
        // 
        resources.ApplyResources(this.ckCenteredZEA1, "ckCenteredZEA1");
        this.ckCenteredZEA1.Name = "ckCenteredZEA1";
        this.ckCenteredZEA1.Properties.AccessibleDescription = resources.GetString("ckCenteredZEA1.Properties.AccessibleDescription");
        this.ckCenteredZEA1.Properties.AccessibleName = resources.GetString("ckCenteredZEA1.Properties.AccessibleName");
        this.ckCenteredZEA1.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZEA1.Properties.AutoHeight")));
        this.ckCenteredZEA1.Properties.Caption = resources.GetString("ckCenteredZEA1.Properties.Caption");
        this.ckCenteredZEA1.Properties.DisplayValueChecked = resources.GetString("ckCenteredZEA1.Properties.DisplayValueChecked");
        this.ckCenteredZEA1.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZEA1.Properties.DisplayValueGrayed");
        this.ckCenteredZEA1.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZEA1.Properties.DisplayValueUnchecked");
        this.ckCenteredZEA1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZEA1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZEA2
        // 
        resources.ApplyResources(this.ckBoldZEA2, "ckBoldZEA2");
        this.ckBoldZEA2.Name = "ckBoldZEA2";
        this.ckBoldZEA2.Properties.AccessibleDescription = resources.GetString("ckBoldZEA2.Properties.AccessibleDescription");
        this.ckBoldZEA2.Properties.AccessibleName = resources.GetString("ckBoldZEA2.Properties.AccessibleName");
        this.ckBoldZEA2.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZEA2.Properties.AutoHeight")));
        this.ckBoldZEA2.Properties.Caption = resources.GetString("ckBoldZEA2.Properties.Caption");
        this.ckBoldZEA2.Properties.DisplayValueChecked = resources.GetString("ckBoldZEA2.Properties.DisplayValueChecked");
        this.ckBoldZEA2.Properties.DisplayValueGrayed = resources.GetString("ckBoldZEA2.Properties.DisplayValueGrayed");
        this.ckBoldZEA2.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZEA2.Properties.DisplayValueUnchecked");
        this.ckBoldZEA2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZEA2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZEA2
        // 
        resources.ApplyResources(this.ckWideZEA2, "ckWideZEA2");
        this.ckWideZEA2.Name = "ckWideZEA2";
        this.ckWideZEA2.Properties.AccessibleDescription = resources.GetString("ckWideZEA2.Properties.AccessibleDescription");
        this.ckWideZEA2.Properties.AccessibleName = resources.GetString("ckWideZEA2.Properties.AccessibleName");
        this.ckWideZEA2.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZEA2.Properties.AutoHeight")));
        this.ckWideZEA2.Properties.Caption = resources.GetString("ckWideZEA2.Properties.Caption");
        this.ckWideZEA2.Properties.DisplayValueChecked = resources.GetString("ckWideZEA2.Properties.DisplayValueChecked");
        this.ckWideZEA2.Properties.DisplayValueGrayed = resources.GetString("ckWideZEA2.Properties.DisplayValueGrayed");
        this.ckWideZEA2.Properties.DisplayValueUnchecked = resources.GetString("ckWideZEA2.Properties.DisplayValueUnchecked");
        this.ckWideZEA2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZEA2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZEA1
        // 
        resources.ApplyResources(this.ckWideZEA1, "ckWideZEA1");
        this.ckWideZEA1.Name = "ckWideZEA1";
        this.ckWideZEA1.Properties.AccessibleDescription = resources.GetString("ckWideZEA1.Properties.AccessibleDescription");
        this.ckWideZEA1.Properties.AccessibleName = resources.GetString("ckWideZEA1.Properties.AccessibleName");
        this.ckWideZEA1.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZEA1.Properties.AutoHeight")));
        this.ckWideZEA1.Properties.Caption = resources.GetString("ckWideZEA1.Properties.Caption");
        this.ckWideZEA1.Properties.DisplayValueChecked = resources.GetString("ckWideZEA1.Properties.DisplayValueChecked");
        this.ckWideZEA1.Properties.DisplayValueGrayed = resources.GetString("ckWideZEA1.Properties.DisplayValueGrayed");
        this.ckWideZEA1.Properties.DisplayValueUnchecked = resources.GetString("ckWideZEA1.Properties.DisplayValueUnchecked");
        this.ckWideZEA1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZEA1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZEA1
        // 
        resources.ApplyResources(this.ckBoldZEA1, "ckBoldZEA1");
        this.ckBoldZEA1.Name = "ckBoldZEA1";
        this.ckBoldZEA1.Properties.AccessibleDescription = resources.GetString("ckBoldZEA1.Properties.AccessibleDescription");
        this.ckBoldZEA1.Properties.AccessibleName = resources.GetString("ckBoldZEA1.Properties.AccessibleName");
        this.ckBoldZEA1.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZEA1.Properties.AutoHeight")));
        this.ckBoldZEA1.Properties.Caption = resources.GetString("ckBoldZEA1.Properties.Caption");
        this.ckBoldZEA1.Properties.DisplayValueChecked = resources.GetString("ckBoldZEA1.Properties.DisplayValueChecked");
        this.ckBoldZEA1.Properties.DisplayValueGrayed = resources.GetString("ckBoldZEA1.Properties.DisplayValueGrayed");
        this.ckBoldZEA1.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZEA1.Properties.DisplayValueUnchecked");
        this.ckBoldZEA1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZEA1.Properties.GlyphVerticalAlignment")));
        // 
        // groupControl2
        // 
        resources.ApplyResources(this.groupControl2, "groupControl2");
        this.groupControl2.Controls.Add(this.txtZD4);
        this.groupControl2.Controls.Add(this.ckCenteredZD4);
        this.groupControl2.Controls.Add(this.ckBoldZD4);
        this.groupControl2.Controls.Add(this.ckWideZD4);
        this.groupControl2.Controls.Add(this.txtZD3);
        this.groupControl2.Controls.Add(this.ckCenteredZD3);
        this.groupControl2.Controls.Add(this.ckBoldZD3);
        this.groupControl2.Controls.Add(this.ckWideZD3);
        this.groupControl2.Controls.Add(this.labelControl1);
        this.groupControl2.Controls.Add(this.labelControl2);
        this.groupControl2.Controls.Add(this.labelControl3);
        this.groupControl2.Controls.Add(this.labelControl4);
        this.groupControl2.Controls.Add(this.txtZD1);
        this.groupControl2.Controls.Add(this.txtZD2);
        this.groupControl2.Controls.Add(this.ckCenteredZD2);
        this.groupControl2.Controls.Add(this.ckCenteredZD1);
        this.groupControl2.Controls.Add(this.ckBoldZD2);
        this.groupControl2.Controls.Add(this.ckWideZD2);
        this.groupControl2.Controls.Add(this.ckWideZD1);
        this.groupControl2.Controls.Add(this.ckBoldZD1);
        this.groupControl2.Name = "groupControl2";
        // 
        // txtZD4
        // 
        resources.ApplyResources(this.txtZD4, "txtZD4");
        this.txtZD4.Name = "txtZD4";
        this.txtZD4.Properties.AccessibleDescription = resources.GetString("txtZD4.Properties.AccessibleDescription");
        this.txtZD4.Properties.AccessibleName = resources.GetString("txtZD4.Properties.AccessibleName");
        this.txtZD4.Properties.AutoHeight = ((bool)(resources.GetObject("txtZD4.Properties.AutoHeight")));
        this.txtZD4.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZD4.Properties.Mask.AutoComplete")));
        this.txtZD4.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZD4.Properties.Mask.BeepOnError")));
        this.txtZD4.Properties.Mask.EditMask = resources.GetString("txtZD4.Properties.Mask.EditMask");
        this.txtZD4.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZD4.Properties.Mask.IgnoreMaskBlank")));
        this.txtZD4.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZD4.Properties.Mask.MaskType")));
        this.txtZD4.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZD4.Properties.Mask.PlaceHolder")));
        this.txtZD4.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZD4.Properties.Mask.SaveLiteral")));
        this.txtZD4.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZD4.Properties.Mask.ShowPlaceHolders")));
        this.txtZD4.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZD4.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZD4.Properties.NullValuePrompt = resources.GetString("txtZD4.Properties.NullValuePrompt");
        this.txtZD4.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZD4.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZD4
        // 
        resources.ApplyResources(this.ckCenteredZD4, "ckCenteredZD4");
        this.ckCenteredZD4.Name = "ckCenteredZD4";
        this.ckCenteredZD4.Properties.AccessibleDescription = resources.GetString("ckCenteredZD4.Properties.AccessibleDescription");
        this.ckCenteredZD4.Properties.AccessibleName = resources.GetString("ckCenteredZD4.Properties.AccessibleName");
        this.ckCenteredZD4.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZD4.Properties.AutoHeight")));
        this.ckCenteredZD4.Properties.Caption = resources.GetString("ckCenteredZD4.Properties.Caption");
        this.ckCenteredZD4.Properties.DisplayValueChecked = resources.GetString("ckCenteredZD4.Properties.DisplayValueChecked");
        this.ckCenteredZD4.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZD4.Properties.DisplayValueGrayed");
        this.ckCenteredZD4.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZD4.Properties.DisplayValueUnchecked");
        this.ckCenteredZD4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZD4.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZD4
        // 
        resources.ApplyResources(this.ckBoldZD4, "ckBoldZD4");
        this.ckBoldZD4.Name = "ckBoldZD4";
        this.ckBoldZD4.Properties.AccessibleDescription = resources.GetString("ckBoldZD4.Properties.AccessibleDescription");
        this.ckBoldZD4.Properties.AccessibleName = resources.GetString("ckBoldZD4.Properties.AccessibleName");
        this.ckBoldZD4.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZD4.Properties.AutoHeight")));
        this.ckBoldZD4.Properties.Caption = resources.GetString("ckBoldZD4.Properties.Caption");
        this.ckBoldZD4.Properties.DisplayValueChecked = resources.GetString("ckBoldZD4.Properties.DisplayValueChecked");
        this.ckBoldZD4.Properties.DisplayValueGrayed = resources.GetString("ckBoldZD4.Properties.DisplayValueGrayed");
        this.ckBoldZD4.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZD4.Properties.DisplayValueUnchecked");
        this.ckBoldZD4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZD4.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZD4
        // 
        resources.ApplyResources(this.ckWideZD4, "ckWideZD4");
        this.ckWideZD4.Name = "ckWideZD4";
        this.ckWideZD4.Properties.AccessibleDescription = resources.GetString("ckWideZD4.Properties.AccessibleDescription");
        this.ckWideZD4.Properties.AccessibleName = resources.GetString("ckWideZD4.Properties.AccessibleName");
        this.ckWideZD4.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZD4.Properties.AutoHeight")));
        this.ckWideZD4.Properties.Caption = resources.GetString("ckWideZD4.Properties.Caption");
        this.ckWideZD4.Properties.DisplayValueChecked = resources.GetString("ckWideZD4.Properties.DisplayValueChecked");
        this.ckWideZD4.Properties.DisplayValueGrayed = resources.GetString("ckWideZD4.Properties.DisplayValueGrayed");
        this.ckWideZD4.Properties.DisplayValueUnchecked = resources.GetString("ckWideZD4.Properties.DisplayValueUnchecked");
        this.ckWideZD4.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZD4.Properties.GlyphVerticalAlignment")));
        // 
        // txtZD3
        // 
        resources.ApplyResources(this.txtZD3, "txtZD3");
        this.txtZD3.Name = "txtZD3";
        this.txtZD3.Properties.AccessibleDescription = resources.GetString("txtZD3.Properties.AccessibleDescription");
        this.txtZD3.Properties.AccessibleName = resources.GetString("txtZD3.Properties.AccessibleName");
        this.txtZD3.Properties.AutoHeight = ((bool)(resources.GetObject("txtZD3.Properties.AutoHeight")));
        this.txtZD3.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZD3.Properties.Mask.AutoComplete")));
        this.txtZD3.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZD3.Properties.Mask.BeepOnError")));
        this.txtZD3.Properties.Mask.EditMask = resources.GetString("txtZD3.Properties.Mask.EditMask");
        this.txtZD3.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZD3.Properties.Mask.IgnoreMaskBlank")));
        this.txtZD3.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZD3.Properties.Mask.MaskType")));
        this.txtZD3.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZD3.Properties.Mask.PlaceHolder")));
        this.txtZD3.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZD3.Properties.Mask.SaveLiteral")));
        this.txtZD3.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZD3.Properties.Mask.ShowPlaceHolders")));
        this.txtZD3.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZD3.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZD3.Properties.NullValuePrompt = resources.GetString("txtZD3.Properties.NullValuePrompt");
        this.txtZD3.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZD3.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZD3
        // 
        resources.ApplyResources(this.ckCenteredZD3, "ckCenteredZD3");
        this.ckCenteredZD3.Name = "ckCenteredZD3";
        this.ckCenteredZD3.Properties.AccessibleDescription = resources.GetString("ckCenteredZD3.Properties.AccessibleDescription");
        this.ckCenteredZD3.Properties.AccessibleName = resources.GetString("ckCenteredZD3.Properties.AccessibleName");
        this.ckCenteredZD3.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZD3.Properties.AutoHeight")));
        this.ckCenteredZD3.Properties.Caption = resources.GetString("ckCenteredZD3.Properties.Caption");
        this.ckCenteredZD3.Properties.DisplayValueChecked = resources.GetString("ckCenteredZD3.Properties.DisplayValueChecked");
        this.ckCenteredZD3.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZD3.Properties.DisplayValueGrayed");
        this.ckCenteredZD3.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZD3.Properties.DisplayValueUnchecked");
        this.ckCenteredZD3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZD3.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZD3
        // 
        resources.ApplyResources(this.ckBoldZD3, "ckBoldZD3");
        this.ckBoldZD3.Name = "ckBoldZD3";
        this.ckBoldZD3.Properties.AccessibleDescription = resources.GetString("ckBoldZD3.Properties.AccessibleDescription");
        this.ckBoldZD3.Properties.AccessibleName = resources.GetString("ckBoldZD3.Properties.AccessibleName");
        this.ckBoldZD3.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZD3.Properties.AutoHeight")));
        this.ckBoldZD3.Properties.Caption = resources.GetString("ckBoldZD3.Properties.Caption");
        this.ckBoldZD3.Properties.DisplayValueChecked = resources.GetString("ckBoldZD3.Properties.DisplayValueChecked");
        this.ckBoldZD3.Properties.DisplayValueGrayed = resources.GetString("ckBoldZD3.Properties.DisplayValueGrayed");
        this.ckBoldZD3.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZD3.Properties.DisplayValueUnchecked");
        this.ckBoldZD3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZD3.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZD3
        // 
        resources.ApplyResources(this.ckWideZD3, "ckWideZD3");
        this.ckWideZD3.Name = "ckWideZD3";
        this.ckWideZD3.Properties.AccessibleDescription = resources.GetString("ckWideZD3.Properties.AccessibleDescription");
        this.ckWideZD3.Properties.AccessibleName = resources.GetString("ckWideZD3.Properties.AccessibleName");
        this.ckWideZD3.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZD3.Properties.AutoHeight")));
        this.ckWideZD3.Properties.Caption = resources.GetString("ckWideZD3.Properties.Caption");
        this.ckWideZD3.Properties.DisplayValueChecked = resources.GetString("ckWideZD3.Properties.DisplayValueChecked");
        this.ckWideZD3.Properties.DisplayValueGrayed = resources.GetString("ckWideZD3.Properties.DisplayValueGrayed");
        this.ckWideZD3.Properties.DisplayValueUnchecked = resources.GetString("ckWideZD3.Properties.DisplayValueUnchecked");
        this.ckWideZD3.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZD3.Properties.GlyphVerticalAlignment")));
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
        // txtZD1
        // 
        resources.ApplyResources(this.txtZD1, "txtZD1");
        this.txtZD1.Name = "txtZD1";
        this.txtZD1.Properties.AccessibleDescription = resources.GetString("txtZD1.Properties.AccessibleDescription");
        this.txtZD1.Properties.AccessibleName = resources.GetString("txtZD1.Properties.AccessibleName");
        this.txtZD1.Properties.AutoHeight = ((bool)(resources.GetObject("txtZD1.Properties.AutoHeight")));
        this.txtZD1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZD1.Properties.Mask.AutoComplete")));
        this.txtZD1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZD1.Properties.Mask.BeepOnError")));
        this.txtZD1.Properties.Mask.EditMask = resources.GetString("txtZD1.Properties.Mask.EditMask");
        this.txtZD1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZD1.Properties.Mask.IgnoreMaskBlank")));
        this.txtZD1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZD1.Properties.Mask.MaskType")));
        this.txtZD1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZD1.Properties.Mask.PlaceHolder")));
        this.txtZD1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZD1.Properties.Mask.SaveLiteral")));
        this.txtZD1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZD1.Properties.Mask.ShowPlaceHolders")));
        this.txtZD1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZD1.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZD1.Properties.NullValuePrompt = resources.GetString("txtZD1.Properties.NullValuePrompt");
        this.txtZD1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZD1.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // txtZD2
        // 
        resources.ApplyResources(this.txtZD2, "txtZD2");
        this.txtZD2.Name = "txtZD2";
        this.txtZD2.Properties.AccessibleDescription = resources.GetString("txtZD2.Properties.AccessibleDescription");
        this.txtZD2.Properties.AccessibleName = resources.GetString("txtZD2.Properties.AccessibleName");
        this.txtZD2.Properties.AutoHeight = ((bool)(resources.GetObject("txtZD2.Properties.AutoHeight")));
        this.txtZD2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZD2.Properties.Mask.AutoComplete")));
        this.txtZD2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZD2.Properties.Mask.BeepOnError")));
        this.txtZD2.Properties.Mask.EditMask = resources.GetString("txtZD2.Properties.Mask.EditMask");
        this.txtZD2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZD2.Properties.Mask.IgnoreMaskBlank")));
        this.txtZD2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZD2.Properties.Mask.MaskType")));
        this.txtZD2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZD2.Properties.Mask.PlaceHolder")));
        this.txtZD2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZD2.Properties.Mask.SaveLiteral")));
        this.txtZD2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZD2.Properties.Mask.ShowPlaceHolders")));
        this.txtZD2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZD2.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZD2.Properties.NullValuePrompt = resources.GetString("txtZD2.Properties.NullValuePrompt");
        this.txtZD2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZD2.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZD2
        // 
        resources.ApplyResources(this.ckCenteredZD2, "ckCenteredZD2");
        this.ckCenteredZD2.Name = "ckCenteredZD2";
        this.ckCenteredZD2.Properties.AccessibleDescription = resources.GetString("ckCenteredZD2.Properties.AccessibleDescription");
        this.ckCenteredZD2.Properties.AccessibleName = resources.GetString("ckCenteredZD2.Properties.AccessibleName");
        this.ckCenteredZD2.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZD2.Properties.AutoHeight")));
        this.ckCenteredZD2.Properties.Caption = resources.GetString("ckCenteredZD2.Properties.Caption");
        this.ckCenteredZD2.Properties.DisplayValueChecked = resources.GetString("ckCenteredZD2.Properties.DisplayValueChecked");
        this.ckCenteredZD2.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZD2.Properties.DisplayValueGrayed");
        this.ckCenteredZD2.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZD2.Properties.DisplayValueUnchecked");
        this.ckCenteredZD2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZD2.Properties.GlyphVerticalAlignment")));
        // 
        // ckCenteredZD1
        // 
        resources.ApplyResources(this.ckCenteredZD1, "ckCenteredZD1");
        this.ckCenteredZD1.Name = "ckCenteredZD1";
        this.ckCenteredZD1.Properties.AccessibleDescription = resources.GetString("ckCenteredZD1.Properties.AccessibleDescription");
        this.ckCenteredZD1.Properties.AccessibleName = resources.GetString("ckCenteredZD1.Properties.AccessibleName");
        this.ckCenteredZD1.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZD1.Properties.AutoHeight")));
        this.ckCenteredZD1.Properties.Caption = resources.GetString("ckCenteredZD1.Properties.Caption");
        this.ckCenteredZD1.Properties.DisplayValueChecked = resources.GetString("ckCenteredZD1.Properties.DisplayValueChecked");
        this.ckCenteredZD1.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZD1.Properties.DisplayValueGrayed");
        this.ckCenteredZD1.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZD1.Properties.DisplayValueUnchecked");
        this.ckCenteredZD1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZD1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZD2
        // 
        resources.ApplyResources(this.ckBoldZD2, "ckBoldZD2");
        this.ckBoldZD2.Name = "ckBoldZD2";
        this.ckBoldZD2.Properties.AccessibleDescription = resources.GetString("ckBoldZD2.Properties.AccessibleDescription");
        this.ckBoldZD2.Properties.AccessibleName = resources.GetString("ckBoldZD2.Properties.AccessibleName");
        this.ckBoldZD2.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZD2.Properties.AutoHeight")));
        this.ckBoldZD2.Properties.Caption = resources.GetString("ckBoldZD2.Properties.Caption");
        this.ckBoldZD2.Properties.DisplayValueChecked = resources.GetString("ckBoldZD2.Properties.DisplayValueChecked");
        this.ckBoldZD2.Properties.DisplayValueGrayed = resources.GetString("ckBoldZD2.Properties.DisplayValueGrayed");
        this.ckBoldZD2.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZD2.Properties.DisplayValueUnchecked");
        this.ckBoldZD2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZD2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZD2
        // 
        resources.ApplyResources(this.ckWideZD2, "ckWideZD2");
        this.ckWideZD2.Name = "ckWideZD2";
        this.ckWideZD2.Properties.AccessibleDescription = resources.GetString("ckWideZD2.Properties.AccessibleDescription");
        this.ckWideZD2.Properties.AccessibleName = resources.GetString("ckWideZD2.Properties.AccessibleName");
        this.ckWideZD2.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZD2.Properties.AutoHeight")));
        this.ckWideZD2.Properties.Caption = resources.GetString("ckWideZD2.Properties.Caption");
        this.ckWideZD2.Properties.DisplayValueChecked = resources.GetString("ckWideZD2.Properties.DisplayValueChecked");
        this.ckWideZD2.Properties.DisplayValueGrayed = resources.GetString("ckWideZD2.Properties.DisplayValueGrayed");
        this.ckWideZD2.Properties.DisplayValueUnchecked = resources.GetString("ckWideZD2.Properties.DisplayValueUnchecked");
        this.ckWideZD2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZD2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZD1
        // 
        resources.ApplyResources(this.ckWideZD1, "ckWideZD1");
        this.ckWideZD1.Name = "ckWideZD1";
        this.ckWideZD1.Properties.AccessibleDescription = resources.GetString("ckWideZD1.Properties.AccessibleDescription");
        this.ckWideZD1.Properties.AccessibleName = resources.GetString("ckWideZD1.Properties.AccessibleName");
        this.ckWideZD1.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZD1.Properties.AutoHeight")));
        this.ckWideZD1.Properties.Caption = resources.GetString("ckWideZD1.Properties.Caption");
        this.ckWideZD1.Properties.DisplayValueChecked = resources.GetString("ckWideZD1.Properties.DisplayValueChecked");
        this.ckWideZD1.Properties.DisplayValueGrayed = resources.GetString("ckWideZD1.Properties.DisplayValueGrayed");
        this.ckWideZD1.Properties.DisplayValueUnchecked = resources.GetString("ckWideZD1.Properties.DisplayValueUnchecked");
        this.ckWideZD1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZD1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZD1
        // 
        resources.ApplyResources(this.ckBoldZD1, "ckBoldZD1");
        this.ckBoldZD1.Name = "ckBoldZD1";
        this.ckBoldZD1.Properties.AccessibleDescription = resources.GetString("ckBoldZD1.Properties.AccessibleDescription");
        this.ckBoldZD1.Properties.AccessibleName = resources.GetString("ckBoldZD1.Properties.AccessibleName");
        this.ckBoldZD1.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZD1.Properties.AutoHeight")));
        this.ckBoldZD1.Properties.Caption = resources.GetString("ckBoldZD1.Properties.Caption");
        this.ckBoldZD1.Properties.DisplayValueChecked = resources.GetString("ckBoldZD1.Properties.DisplayValueChecked");
        this.ckBoldZD1.Properties.DisplayValueGrayed = resources.GetString("ckBoldZD1.Properties.DisplayValueGrayed");
        this.ckBoldZD1.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZD1.Properties.DisplayValueUnchecked");
        this.ckBoldZD1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZD1.Properties.GlyphVerticalAlignment")));
        // 
        // groupControl1
        // 
        resources.ApplyResources(this.groupControl1, "groupControl1");
        this.groupControl1.Controls.Add(this.labelControl5);
        this.groupControl1.Controls.Add(this.labelControl6);
        this.groupControl1.Controls.Add(this.labelControl7);
        this.groupControl1.Controls.Add(this.labelControl8);
        this.groupControl1.Controls.Add(this.txtZF1);
        this.groupControl1.Controls.Add(this.txtZF2);
        this.groupControl1.Controls.Add(this.ckCenteredZF2);
        this.groupControl1.Controls.Add(this.ckCenteredZF1);
        this.groupControl1.Controls.Add(this.ckBoldZF2);
        this.groupControl1.Controls.Add(this.ckWideZF2);
        this.groupControl1.Controls.Add(this.ckWideZF1);
        this.groupControl1.Controls.Add(this.ckBoldZF1);
        this.groupControl1.Name = "groupControl1";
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
        // labelControl7
        // 
        resources.ApplyResources(this.labelControl7, "labelControl7");
        this.labelControl7.Name = "labelControl7";
        // 
        // labelControl8
        // 
        resources.ApplyResources(this.labelControl8, "labelControl8");
        this.labelControl8.Name = "labelControl8";
        // 
        // txtZF1
        // 
        resources.ApplyResources(this.txtZF1, "txtZF1");
        this.txtZF1.Name = "txtZF1";
        this.txtZF1.Properties.AccessibleDescription = resources.GetString("txtZF1.Properties.AccessibleDescription");
        this.txtZF1.Properties.AccessibleName = resources.GetString("txtZF1.Properties.AccessibleName");
        this.txtZF1.Properties.AutoHeight = ((bool)(resources.GetObject("txtZF1.Properties.AutoHeight")));
        this.txtZF1.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZF1.Properties.Mask.AutoComplete")));
        this.txtZF1.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZF1.Properties.Mask.BeepOnError")));
        this.txtZF1.Properties.Mask.EditMask = resources.GetString("txtZF1.Properties.Mask.EditMask");
        this.txtZF1.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZF1.Properties.Mask.IgnoreMaskBlank")));
        this.txtZF1.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZF1.Properties.Mask.MaskType")));
        this.txtZF1.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZF1.Properties.Mask.PlaceHolder")));
        this.txtZF1.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZF1.Properties.Mask.SaveLiteral")));
        this.txtZF1.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZF1.Properties.Mask.ShowPlaceHolders")));
        this.txtZF1.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZF1.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZF1.Properties.NullValuePrompt = resources.GetString("txtZF1.Properties.NullValuePrompt");
        this.txtZF1.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZF1.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // txtZF2
        // 
        resources.ApplyResources(this.txtZF2, "txtZF2");
        this.txtZF2.Name = "txtZF2";
        this.txtZF2.Properties.AccessibleDescription = resources.GetString("txtZF2.Properties.AccessibleDescription");
        this.txtZF2.Properties.AccessibleName = resources.GetString("txtZF2.Properties.AccessibleName");
        this.txtZF2.Properties.AutoHeight = ((bool)(resources.GetObject("txtZF2.Properties.AutoHeight")));
        this.txtZF2.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtZF2.Properties.Mask.AutoComplete")));
        this.txtZF2.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtZF2.Properties.Mask.BeepOnError")));
        this.txtZF2.Properties.Mask.EditMask = resources.GetString("txtZF2.Properties.Mask.EditMask");
        this.txtZF2.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtZF2.Properties.Mask.IgnoreMaskBlank")));
        this.txtZF2.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtZF2.Properties.Mask.MaskType")));
        this.txtZF2.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtZF2.Properties.Mask.PlaceHolder")));
        this.txtZF2.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtZF2.Properties.Mask.SaveLiteral")));
        this.txtZF2.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtZF2.Properties.Mask.ShowPlaceHolders")));
        this.txtZF2.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtZF2.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtZF2.Properties.NullValuePrompt = resources.GetString("txtZF2.Properties.NullValuePrompt");
        this.txtZF2.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtZF2.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // ckCenteredZF2
        // 
        resources.ApplyResources(this.ckCenteredZF2, "ckCenteredZF2");
        this.ckCenteredZF2.Name = "ckCenteredZF2";
        this.ckCenteredZF2.Properties.AccessibleDescription = resources.GetString("ckCenteredZF2.Properties.AccessibleDescription");
        this.ckCenteredZF2.Properties.AccessibleName = resources.GetString("ckCenteredZF2.Properties.AccessibleName");
        this.ckCenteredZF2.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZF2.Properties.AutoHeight")));
        this.ckCenteredZF2.Properties.Caption = resources.GetString("ckCenteredZF2.Properties.Caption");
        this.ckCenteredZF2.Properties.DisplayValueChecked = resources.GetString("ckCenteredZF2.Properties.DisplayValueChecked");
        this.ckCenteredZF2.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZF2.Properties.DisplayValueGrayed");
        this.ckCenteredZF2.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZF2.Properties.DisplayValueUnchecked");
        this.ckCenteredZF2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZF2.Properties.GlyphVerticalAlignment")));
        // 
        // ckCenteredZF1
        // 
        resources.ApplyResources(this.ckCenteredZF1, "ckCenteredZF1");
        this.ckCenteredZF1.Name = "ckCenteredZF1";
        this.ckCenteredZF1.Properties.AccessibleDescription = resources.GetString("ckCenteredZF1.Properties.AccessibleDescription");
        this.ckCenteredZF1.Properties.AccessibleName = resources.GetString("ckCenteredZF1.Properties.AccessibleName");
        this.ckCenteredZF1.Properties.AutoHeight = ((bool)(resources.GetObject("ckCenteredZF1.Properties.AutoHeight")));
        this.ckCenteredZF1.Properties.Caption = resources.GetString("ckCenteredZF1.Properties.Caption");
        this.ckCenteredZF1.Properties.DisplayValueChecked = resources.GetString("ckCenteredZF1.Properties.DisplayValueChecked");
        this.ckCenteredZF1.Properties.DisplayValueGrayed = resources.GetString("ckCenteredZF1.Properties.DisplayValueGrayed");
        this.ckCenteredZF1.Properties.DisplayValueUnchecked = resources.GetString("ckCenteredZF1.Properties.DisplayValueUnchecked");
        this.ckCenteredZF1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckCenteredZF1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZF2
        // 
        resources.ApplyResources(this.ckBoldZF2, "ckBoldZF2");
        this.ckBoldZF2.Name = "ckBoldZF2";
        this.ckBoldZF2.Properties.AccessibleDescription = resources.GetString("ckBoldZF2.Properties.AccessibleDescription");
        this.ckBoldZF2.Properties.AccessibleName = resources.GetString("ckBoldZF2.Properties.AccessibleName");
        this.ckBoldZF2.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZF2.Properties.AutoHeight")));
        this.ckBoldZF2.Properties.Caption = resources.GetString("ckBoldZF2.Properties.Caption");
        this.ckBoldZF2.Properties.DisplayValueChecked = resources.GetString("ckBoldZF2.Properties.DisplayValueChecked");
        this.ckBoldZF2.Properties.DisplayValueGrayed = resources.GetString("ckBoldZF2.Properties.DisplayValueGrayed");
        this.ckBoldZF2.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZF2.Properties.DisplayValueUnchecked");
        this.ckBoldZF2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZF2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZF2
        // 
        resources.ApplyResources(this.ckWideZF2, "ckWideZF2");
        this.ckWideZF2.Name = "ckWideZF2";
        this.ckWideZF2.Properties.AccessibleDescription = resources.GetString("ckWideZF2.Properties.AccessibleDescription");
        this.ckWideZF2.Properties.AccessibleName = resources.GetString("ckWideZF2.Properties.AccessibleName");
        this.ckWideZF2.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZF2.Properties.AutoHeight")));
        this.ckWideZF2.Properties.Caption = resources.GetString("ckWideZF2.Properties.Caption");
        this.ckWideZF2.Properties.DisplayValueChecked = resources.GetString("ckWideZF2.Properties.DisplayValueChecked");
        this.ckWideZF2.Properties.DisplayValueGrayed = resources.GetString("ckWideZF2.Properties.DisplayValueGrayed");
        this.ckWideZF2.Properties.DisplayValueUnchecked = resources.GetString("ckWideZF2.Properties.DisplayValueUnchecked");
        this.ckWideZF2.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZF2.Properties.GlyphVerticalAlignment")));
        // 
        // ckWideZF1
        // 
        resources.ApplyResources(this.ckWideZF1, "ckWideZF1");
        this.ckWideZF1.Name = "ckWideZF1";
        this.ckWideZF1.Properties.AccessibleDescription = resources.GetString("ckWideZF1.Properties.AccessibleDescription");
        this.ckWideZF1.Properties.AccessibleName = resources.GetString("ckWideZF1.Properties.AccessibleName");
        this.ckWideZF1.Properties.AutoHeight = ((bool)(resources.GetObject("ckWideZF1.Properties.AutoHeight")));
        this.ckWideZF1.Properties.Caption = resources.GetString("ckWideZF1.Properties.Caption");
        this.ckWideZF1.Properties.DisplayValueChecked = resources.GetString("ckWideZF1.Properties.DisplayValueChecked");
        this.ckWideZF1.Properties.DisplayValueGrayed = resources.GetString("ckWideZF1.Properties.DisplayValueGrayed");
        this.ckWideZF1.Properties.DisplayValueUnchecked = resources.GetString("ckWideZF1.Properties.DisplayValueUnchecked");
        this.ckWideZF1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckWideZF1.Properties.GlyphVerticalAlignment")));
        // 
        // ckBoldZF1
        // 
        resources.ApplyResources(this.ckBoldZF1, "ckBoldZF1");
        this.ckBoldZF1.Name = "ckBoldZF1";
        this.ckBoldZF1.Properties.AccessibleDescription = resources.GetString("ckBoldZF1.Properties.AccessibleDescription");
        this.ckBoldZF1.Properties.AccessibleName = resources.GetString("ckBoldZF1.Properties.AccessibleName");
        this.ckBoldZF1.Properties.AutoHeight = ((bool)(resources.GetObject("ckBoldZF1.Properties.AutoHeight")));
        this.ckBoldZF1.Properties.Caption = resources.GetString("ckBoldZF1.Properties.Caption");
        this.ckBoldZF1.Properties.DisplayValueChecked = resources.GetString("ckBoldZF1.Properties.DisplayValueChecked");
        this.ckBoldZF1.Properties.DisplayValueGrayed = resources.GetString("ckBoldZF1.Properties.DisplayValueGrayed");
        this.ckBoldZF1.Properties.DisplayValueUnchecked = resources.GetString("ckBoldZF1.Properties.DisplayValueUnchecked");
        this.ckBoldZF1.Properties.GlyphVerticalAlignment = ((DevExpress.Utils.VertAlignment)(resources.GetObject("ckBoldZF1.Properties.GlyphVerticalAlignment")));
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.xtraScrollableControl1);
        this.Name = "ArFiscalPrinterSettingsPropertyPage";
        this.Controls.SetChildIndex(this.xtraScrollableControl1, 0);
        this.xtraScrollableControl1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
        this.groupControl6.ResumeLayout(false);
        this.groupControl6.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB6.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB6.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB6.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB6.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB5.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCB2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCB1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCB1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCB1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
        this.groupControl5.ResumeLayout(false);
        this.groupControl5.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCA4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCA4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCA4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCA4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCA3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCA3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCA3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCA3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCA1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZCA2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCA2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZCA1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCA2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCA2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZCA1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZCA1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
        this.groupControl4.ResumeLayout(false);
        this.groupControl4.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEB3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEB3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEB3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEB3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEB1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEB2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEB2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEB1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEB2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEB2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEB1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEB1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
        this.groupControl3.ResumeLayout(false);
        this.groupControl3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEA3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEA3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEA3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEA3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEA1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZEA2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEA2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZEA1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEA2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEA2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZEA1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZEA1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
        this.groupControl2.ResumeLayout(false);
        this.groupControl2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZD4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZD4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZD4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZD4.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZD3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZD3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZD3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZD3.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZD1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZD2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZD2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZD1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZD2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZD2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZD1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZD1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
        this.groupControl1.ResumeLayout(false);
        this.groupControl1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtZF1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtZF2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZF2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckCenteredZF1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZF2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZF2.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckWideZF1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckBoldZF1.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
}
