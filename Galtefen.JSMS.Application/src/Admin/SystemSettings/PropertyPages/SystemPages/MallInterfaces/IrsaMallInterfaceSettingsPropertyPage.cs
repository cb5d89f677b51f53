/*
 * Shows a settings page with an on/off check box and four text fields for a mall interface. Each
 * control is bound two-way to a view model whose properties read and write a shared
 * SettingsManager directly. Layout, captions and editor masks are loaded from the page's resources
 * in InitializeComponent. Each edit reaches the view model as soon as the editor value changes and
 * is stored at once through setSetting. Nothing is cached, so every getter reads the stored
 * setting again, and PropertyChanged follows each write so the bound editor refreshes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;


namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces;

public class IrsaMallInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
{
    /// <summary>
    /// Created in the constructor from the SettingsManager the base page supplies; it holds no copy
    /// of the values.
    /// </summary>
    private IrsaMallInterfaceSettingsPropertyPageViewModel _viewModel;
    private System.ComponentModel.IContainer components;
    private LabelControl labelControl1;
    private TextEdit txtNumeroLocal;
    private TextEdit txtNumeroContrato;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    private TextEdit txtNumeroPos;
    private LabelControl labelControl4;
    private TextEdit txtNombreArchivo;
    private CheckEdit ckEnabled;

    public IrsaMallInterfaceSettingsPropertyPage(IAppSession sess) : base(sess)
    {
        InitializeComponent();
        // InitializeComponent must run first, because the bindings below need the editor instances
        // it creates.
        _viewModel = new IrsaMallInterfaceSettingsPropertyPageViewModel(SettingsManager);
        // OnPropertyChanged pushes each change to the view model as soon as the editor's EditValue
        // changes, rather than on validation; formatting is off for every binding here.
        ckEnabled.DataBindings.Add("EditValue", _viewModel, nameof(_viewModel.Enabled), false, DataSourceUpdateMode.OnPropertyChanged);
        txtNumeroLocal.DataBindings.Add("EditValue", _viewModel, nameof(_viewModel.NumeroLocal), false, DataSourceUpdateMode.OnPropertyChanged);
        txtNumeroPos.DataBindings.Add("EditValue", _viewModel, nameof(_viewModel.NumeroDePos), false, DataSourceUpdateMode.OnPropertyChanged);
        txtNumeroContrato.DataBindings.Add("EditValue", _viewModel, nameof(_viewModel.NumeroContrato), false, DataSourceUpdateMode.OnPropertyChanged);
        txtNombreArchivo.DataBindings.Add("EditValue", _viewModel, nameof(_viewModel.NombreDeArchivo), false, DataSourceUpdateMode.OnPropertyChanged);
    }


    /// <summary> 
    /// Limpiar los recursos que se estén usando.
    /// </summary>
    /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }


    #region Código generado por el Diseñador de componentes

    /// <summary> 
    /// Método necesario para admitir el Diseñador. No se puede modificar
    /// el contenido de este método con el editor de código.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IrsaMallInterfaceSettingsPropertyPage));
        this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
        this.txtNumeroLocal = new DevExpress.XtraEditors.TextEdit();
        this.txtNumeroContrato = new DevExpress.XtraEditors.TextEdit();
        this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
        this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
        this.txtNumeroPos = new DevExpress.XtraEditors.TextEdit();
        this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
        this.txtNombreArchivo = new DevExpress.XtraEditors.TextEdit();
        this.ckEnabled = new DevExpress.XtraEditors.CheckEdit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumeroLocal.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumeroContrato.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPos.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNombreArchivo.Properties)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
        this.SuspendLayout();
        // 
        // labelControl1
        // 
        resources.ApplyResources(this.labelControl1, "labelControl1");
        this.labelControl1.Name = "labelControl1";
        // 
        // txtNumeroLocal
        // 
        resources.ApplyResources(this.txtNumeroLocal, "txtNumeroLocal");
        this.txtNumeroLocal.Name = "txtNumeroLocal";
        this.txtNumeroLocal.Properties.AccessibleDescription = resources.GetString("txtNumeroLocal.Properties.AccessibleDescription");
        this.txtNumeroLocal.Properties.AccessibleName = resources.GetString("txtNumeroLocal.Properties.AccessibleName");
        this.txtNumeroLocal.Properties.AutoHeight = ((bool)(resources.GetObject("txtNumeroLocal.Properties.AutoHeight")));
        this.txtNumeroLocal.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNumeroLocal.Properties.Mask.AutoComplete")));
        this.txtNumeroLocal.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNumeroLocal.Properties.Mask.BeepOnError")));
        this.txtNumeroLocal.Properties.Mask.EditMask = resources.GetString("txtNumeroLocal.Properties.Mask.EditMask");
        this.txtNumeroLocal.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNumeroLocal.Properties.Mask.IgnoreMaskBlank")));
        this.txtNumeroLocal.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNumeroLocal.Properties.Mask.MaskType")));
        this.txtNumeroLocal.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNumeroLocal.Properties.Mask.PlaceHolder")));
        this.txtNumeroLocal.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNumeroLocal.Properties.Mask.SaveLiteral")));
        this.txtNumeroLocal.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNumeroLocal.Properties.Mask.ShowPlaceHolders")));
        this.txtNumeroLocal.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNumeroLocal.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtNumeroLocal.Properties.NullValuePrompt = resources.GetString("txtNumeroLocal.Properties.NullValuePrompt");
        this.txtNumeroLocal.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNumeroLocal.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // txtNumeroContrato
        // 
        resources.ApplyResources(this.txtNumeroContrato, "txtNumeroContrato");
        this.txtNumeroContrato.Name = "txtNumeroContrato";
        this.txtNumeroContrato.Properties.AccessibleDescription = resources.GetString("txtNumeroContrato.Properties.AccessibleDescription");
        this.txtNumeroContrato.Properties.AccessibleName = resources.GetString("txtNumeroContrato.Properties.AccessibleName");
        this.txtNumeroContrato.Properties.AutoHeight = ((bool)(resources.GetObject("txtNumeroContrato.Properties.AutoHeight")));
        this.txtNumeroContrato.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNumeroContrato.Properties.Mask.AutoComplete")));
        this.txtNumeroContrato.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNumeroContrato.Properties.Mask.BeepOnError")));
        this.txtNumeroContrato.Properties.Mask.EditMask = resources.GetString("txtNumeroContrato.Properties.Mask.EditMask");
        this.txtNumeroContrato.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNumeroContrato.Properties.Mask.IgnoreMaskBlank")));
        this.txtNumeroContrato.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNumeroContrato.Properties.Mask.MaskType")));
        this.txtNumeroContrato.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNumeroContrato.Properties.Mask.PlaceHolder")));
        this.txtNumeroContrato.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNumeroContrato.Properties.Mask.SaveLiteral")));
        this.txtNumeroContrato.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNumeroContrato.Properties.Mask.ShowPlaceHolders")));
        this.txtNumeroContrato.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNumeroContrato.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtNumeroContrato.Properties.NullValuePrompt = resources.GetString("txtNumeroContrato.Properties.NullValuePrompt");
        this.txtNumeroContrato.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNumeroContrato.Properties.NullValuePromptShowForEmptyValue")));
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
        // txtNumeroPos
        // 
        resources.ApplyResources(this.txtNumeroPos, "txtNumeroPos");
        this.txtNumeroPos.Name = "txtNumeroPos";
        this.txtNumeroPos.Properties.AccessibleDescription = resources.GetString("txtNumeroPos.Properties.AccessibleDescription");
        this.txtNumeroPos.Properties.AccessibleName = resources.GetString("txtNumeroPos.Properties.AccessibleName");
        this.txtNumeroPos.Properties.AutoHeight = ((bool)(resources.GetObject("txtNumeroPos.Properties.AutoHeight")));
        this.txtNumeroPos.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNumeroPos.Properties.Mask.AutoComplete")));
        this.txtNumeroPos.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNumeroPos.Properties.Mask.BeepOnError")));
        this.txtNumeroPos.Properties.Mask.EditMask = resources.GetString("txtNumeroPos.Properties.Mask.EditMask");
        this.txtNumeroPos.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNumeroPos.Properties.Mask.IgnoreMaskBlank")));
        this.txtNumeroPos.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNumeroPos.Properties.Mask.MaskType")));
        this.txtNumeroPos.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNumeroPos.Properties.Mask.PlaceHolder")));
        this.txtNumeroPos.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNumeroPos.Properties.Mask.SaveLiteral")));
        this.txtNumeroPos.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNumeroPos.Properties.Mask.ShowPlaceHolders")));
        this.txtNumeroPos.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNumeroPos.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtNumeroPos.Properties.NullValuePrompt = resources.GetString("txtNumeroPos.Properties.NullValuePrompt");
        this.txtNumeroPos.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNumeroPos.Properties.NullValuePromptShowForEmptyValue")));
        // 
        // labelControl4
        // 
        resources.ApplyResources(this.labelControl4, "labelControl4");
        this.labelControl4.Name = "labelControl4";
        // 
        // txtNombreArchivo
        // 
        resources.ApplyResources(this.txtNombreArchivo, "txtNombreArchivo");
        this.txtNombreArchivo.Name = "txtNombreArchivo";
        this.txtNombreArchivo.Properties.AccessibleDescription = resources.GetString("txtNombreArchivo.Properties.AccessibleDescription");
        this.txtNombreArchivo.Properties.AccessibleName = resources.GetString("txtNombreArchivo.Properties.AccessibleName");
        this.txtNombreArchivo.Properties.AutoHeight = ((bool)(resources.GetObject("txtNombreArchivo.Properties.AutoHeight")));
        this.txtNombreArchivo.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("txtNombreArchivo.Properties.Mask.AutoComplete")));
        this.txtNombreArchivo.Properties.Mask.BeepOnError = ((bool)(resources.GetObject("txtNombreArchivo.Properties.Mask.BeepOnError")));
        this.txtNombreArchivo.Properties.Mask.EditMask = resources.GetString("txtNombreArchivo.Properties.Mask.EditMask");
        this.txtNombreArchivo.Properties.Mask.IgnoreMaskBlank = ((bool)(resources.GetObject("txtNombreArchivo.Properties.Mask.IgnoreMaskBlank")));
        this.txtNombreArchivo.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("txtNombreArchivo.Properties.Mask.MaskType")));
        this.txtNombreArchivo.Properties.Mask.PlaceHolder = ((char)(resources.GetObject("txtNombreArchivo.Properties.Mask.PlaceHolder")));
        this.txtNombreArchivo.Properties.Mask.SaveLiteral = ((bool)(resources.GetObject("txtNombreArchivo.Properties.Mask.SaveLiteral")));
        this.txtNombreArchivo.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("txtNombreArchivo.Properties.Mask.ShowPlaceHolders")));
        this.txtNombreArchivo.Properties.Mask.UseMaskAsDisplayFormat = ((bool)(resources.GetObject("txtNombreArchivo.Properties.Mask.UseMaskAsDisplayFormat")));
        this.txtNombreArchivo.Properties.NullValuePrompt = resources.GetString("txtNombreArchivo.Properties.NullValuePrompt");
        this.txtNombreArchivo.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("txtNombreArchivo.Properties.NullValuePromptShowForEmptyValue")));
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
        // IrsaMallInterfaceSettingsPropertyPage
        // 
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.ckEnabled);
        this.Controls.Add(this.labelControl4);
        this.Controls.Add(this.txtNombreArchivo);
        this.Controls.Add(this.labelControl3);
        this.Controls.Add(this.txtNumeroPos);
        this.Controls.Add(this.labelControl2);
        this.Controls.Add(this.txtNumeroContrato);
        this.Controls.Add(this.txtNumeroLocal);
        this.Controls.Add(this.labelControl1);
        this.Name = "IrsaMallInterfaceSettingsPropertyPage";
        this.Controls.SetChildIndex(this.labelControl1, 0);
        this.Controls.SetChildIndex(this.txtNumeroLocal, 0);
        this.Controls.SetChildIndex(this.txtNumeroContrato, 0);
        this.Controls.SetChildIndex(this.labelControl2, 0);
        this.Controls.SetChildIndex(this.txtNumeroPos, 0);
        this.Controls.SetChildIndex(this.labelControl3, 0);
        this.Controls.SetChildIndex(this.txtNombreArchivo, 0);
        this.Controls.SetChildIndex(this.labelControl4, 0);
        this.Controls.SetChildIndex(this.ckEnabled, 0);
        ((System.ComponentModel.ISupportInitialize)(this.txtNumeroLocal.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumeroContrato.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNumeroPos.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtNombreArchivo.Properties)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}

public class IrsaMallInterfaceSettingsPropertyPageViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// The view model's only state; every property is a pass-through to this store.
    /// </summary>
    private SettingsManager _settingsManager;
    public event PropertyChangedEventHandler PropertyChanged;

    public IrsaMallInterfaceSettingsPropertyPageViewModel(SettingsManager settingsManager)
    {
        _settingsManager = settingsManager;
    }

    public bool Enabled
    {
        // Read from the store on every access; an unset key reads as false.
        get { return _settingsManager.getSettingAsBool(SettingKeys.skSystemMallInterfaceIrsaEnabled, false); }
        set
        {
            // Skipping an equal value avoids a redundant write and a PropertyChanged that would
            // make the binding refresh the editor again.
            if (Enabled == value) return;
            _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceIrsaEnabled, value);
            OnPropertyChanged();
        }
    }
    public string NumeroLocal
    {
        // An unset key reads as an empty string; the text properties below follow the same read,
        // compare, write and notify pattern.
        get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceIrsaNumeroLocal, ""); }
        set
        {
            if (NumeroLocal == value) return;
            _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroLocal, value);
            OnPropertyChanged();
        }
    }
    public string NumeroContrato
    {
        get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceIrsaNumeroContrato, ""); }
        set
        {
            if (NumeroContrato == value) return;
            _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroContrato, value);
            OnPropertyChanged();
        }
    }
    public string NumeroDePos
    {
        get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceIrsaNumeroDePos, ""); }
        set
        {
            if (NumeroDePos == value) return;
            _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceIrsaNumeroDePos, value);
            OnPropertyChanged();
        }
    }
    public string NombreDeArchivo
    {
        get { return _settingsManager.getSettingAsString(SettingKeys.skSystemMallInterfaceIrsaNombreDeArchivo, ""); }
        set
        {
            if (NombreDeArchivo == value) return;
            _settingsManager.setSetting(SettingKeys.skSystemMallInterfaceIrsaNombreDeArchivo, value);
            OnPropertyChanged();
        }
    }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
