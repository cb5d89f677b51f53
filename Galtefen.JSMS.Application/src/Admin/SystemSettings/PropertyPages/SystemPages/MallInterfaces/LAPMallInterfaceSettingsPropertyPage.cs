/*
 * Shows a settings page for an external LAP interface with an enable check box, a concessionaire
 * code and a path for the file to save. Each control is bound two-way to a view model that reads
 * and writes its own setting keys in SettingsManager. Positions, sizes and captions are set
 * directly in InitializeComponent rather than loaded from resources. Edits reach the view model on
 * every editor value change and are stored immediately. Each getter reads the stored setting
 * again, and PropertyChanged follows each write so the binding refreshes.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Annotations;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.MallInterfaces;

public class LAPMallInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
{
    private LAPMallInterfaceSettingsPropertyPageViewModel _viewModel;
    private System.ComponentModel.IContainer components;
    private CheckEdit ckEnabled;
    private TextEdit txtCodigoLAP;
    private LabelControl labelControl1;
    private TextEdit txtRutaFile;
    private LabelControl labelControl2;

    public LAPMallInterfaceSettingsPropertyPage(IAppSession sess) : base(sess)
    {
        InitializeComponent();
        // Built after InitializeComponent so the editors exist when they are bound.
        _viewModel = new LAPMallInterfaceSettingsPropertyPageViewModel(SettingsManager);

        // OnPropertyChanged writes each value to the store on every EditValue change, not on
        // validation.
        ckEnabled.DataBindings.Add("EditValue", _viewModel, nameof(_viewModel.Enabled), false, DataSourceUpdateMode.OnPropertyChanged);
        txtCodigoLAP.DataBindings.Add("EditValue", _viewModel, nameof(_viewModel.CodigoLAP), false, DataSourceUpdateMode.OnPropertyChanged);
        txtRutaFile.DataBindings.Add("EditValue", _viewModel, nameof(_viewModel.RutaArchivo), false, DataSourceUpdateMode.OnPropertyChanged);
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
            this.ckEnabled = new DevExpress.XtraEditors.CheckEdit();
            this.txtCodigoLAP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtRutaFile = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoLAP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaFile.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ckEnabled
            // 
            this.ckEnabled.Location = new System.Drawing.Point(40, 32);
            this.ckEnabled.Name = "ckEnabled";
            this.ckEnabled.Properties.Caption = "Enabled";
            this.ckEnabled.Size = new System.Drawing.Size(75, 19);
            this.ckEnabled.TabIndex = 19;
            // 
            // txtCodigoLAP
            // 
            this.txtCodigoLAP.Location = new System.Drawing.Point(40, 86);
            this.txtCodigoLAP.Name = "txtCodigoLAP";
            this.txtCodigoLAP.Size = new System.Drawing.Size(100, 20);
            this.txtCodigoLAP.TabIndex = 12;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(40, 66);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(202, 13);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Código de concesionario asignado por LAP";
            // 
            // txtRutaFile
            // 
            this.txtRutaFile.Location = new System.Drawing.Point(40, 137);
            this.txtRutaFile.Name = "txtRutaFile";
            this.txtRutaFile.Size = new System.Drawing.Size(264, 20);
            this.txtRutaFile.TabIndex = 21;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(40, 117);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(128, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "Ruta del archivo a guardar";
            // 
            // LAPMallInterfaceSettingsPropertyPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtRutaFile);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.ckEnabled);
            this.Controls.Add(this.txtCodigoLAP);
            this.Controls.Add(this.labelControl1);
            this.Name = "LAPMallInterfaceSettingsPropertyPage";
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.txtCodigoLAP, 0);
            this.Controls.SetChildIndex(this.ckEnabled, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.txtRutaFile, 0);
            ((System.ComponentModel.ISupportInitialize)(this.ckEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigoLAP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRutaFile.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	}

	#endregion
}

public class LAPMallInterfaceSettingsPropertyPageViewModel : INotifyPropertyChanged
{
    /// <summary>
    /// The only state; the view model keeps no values of its own.
    /// </summary>
    private SettingsManager _settingsManager;
    public event PropertyChangedEventHandler PropertyChanged;

    public LAPMallInterfaceSettingsPropertyPageViewModel(SettingsManager settingsManager)
    {
        _settingsManager = settingsManager;
    }

    public bool Enabled
    {
        // An unset key reads as false, so the check box starts cleared.
        get { return _settingsManager.getSettingAsBool(SettingKeys.skSystemExternalInterfacePeruLAPEnabled, false); }
        set
        {
            // An equal value returns early, so there is no store write and no event.
            if (Enabled == value) return;
            _settingsManager.setSetting(SettingKeys.skSystemExternalInterfacePeruLAPEnabled, value);
            OnPropertyChanged();
        }
    }
    public string CodigoLAP
    {
        get { return _settingsManager.getSettingAsString(SettingKeys.skSystemExternalInterfacePeruLAPCodigoLAP, ""); }
        set
        {
            if (CodigoLAP == value) return;
            _settingsManager.setSetting(SettingKeys.skSystemExternalInterfacePeruLAPCodigoLAP, value);
            OnPropertyChanged();
        }
    }
    public string RutaArchivo
    {
        // The string is stored as given; an unset key reads as an empty string.
        get { return _settingsManager.getSettingAsString(SettingKeys.skSystemExternalInterfacePeruLAPRutaArchivo, ""); }
        set
        {
            if (RutaArchivo == value) return;
            _settingsManager.setSetting(SettingKeys.skSystemExternalInterfacePeruLAPRutaArchivo, value);
            OnPropertyChanged();
        }
    }

    [NotifyPropertyChangedInvocator]
    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
