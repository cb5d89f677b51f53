/*
 * Ties the page's editors to one view model built from the inherited SettingsManager. The
 * constructor creates the controls first, then the view model, then sixteen bindings. Each binding
 * links a control's EditValue to a view-model property named by a string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Guatemala.BriviNex
{
    /// <summary>
    /// Guatemala BriviNex interface page: the certifier access and issuer data, through GtBrivinexFiscalInterfaceSettingsViewModel.
    /// </summary>
    public partial class GtBrivinexInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// The one binding source shared by every editor on the page; it is assigned once in the
        /// constructor and never replaced.
        /// </summary>
        private readonly GtBrivinexFiscalInterfaceSettingsViewModel _vm;

        public GtBrivinexInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Must run first, because the editors bound below are created here; binding before it
            // would reach null fields.
            InitializeComponent();
            // SettingsManager is inherited from BaseSystemSettingPropertyPage, whose constructor
            // has already run with the given appSession.
            _vm = new GtBrivinexFiscalInterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            txtUsuarioCert.DataBindings.Add("EditValue", _vm, "UsuarioCert", false, DataSourceUpdateMode.OnPropertyChanged);
            // Property names are plain strings, so renaming a view-model property without changing
            // them breaks the binding at runtime, not at compile time.
            txtLlaveCert.DataBindings.Add("EditValue", _vm, "LlaveCert", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUsuarioFirma.DataBindings.Add("EditValue", _vm, "UsuarioFirma", false, DataSourceUpdateMode.OnPropertyChanged);
            txtLlaveFirma.DataBindings.Add("EditValue", _vm, "LlaveFirma", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAfiliacionIVA.DataBindings.Add("EditValue", _vm, "AfiliacionIVA", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCodigoEstablecimiento.DataBindings.Add("EditValue", _vm, "CodigoEstablecimiento", false, DataSourceUpdateMode.OnPropertyChanged);
            txtNITEmisor.DataBindings.Add("EditValue", _vm, "NITEmisor", false, DataSourceUpdateMode.OnPropertyChanged);
            txtNombreEmisor.DataBindings.Add("EditValue", _vm, "NombreEmisor", false, DataSourceUpdateMode.OnPropertyChanged);
            txtNombreComercial.DataBindings.Add("EditValue", _vm, "NombreComercial", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCorreoEmisor.DataBindings.Add("EditValue", _vm, "CorreoEmisor", false, DataSourceUpdateMode.OnPropertyChanged);
            txtDireccion.DataBindings.Add("EditValue", _vm, "Direccion", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCodigoPostal.DataBindings.Add("EditValue", _vm, "CodigoPostal", false, DataSourceUpdateMode.OnPropertyChanged);
            txtMunicipio.DataBindings.Add("EditValue", _vm, "Municipio", false, DataSourceUpdateMode.OnPropertyChanged);
            txtDepartamento.DataBindings.Add("EditValue", _vm, "Departamento", false, DataSourceUpdateMode.OnPropertyChanged);
            txtPais.DataBindings.Add("EditValue", _vm, "Pais", false, DataSourceUpdateMode.OnPropertyChanged);
            // The check box binds through EditValue like the text editors, so EnabledLog receives
            // whatever value the CheckEdit holds.
            ckEnabledLog.DataBindings.Add("EditValue", _vm, "EnabledLog", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
