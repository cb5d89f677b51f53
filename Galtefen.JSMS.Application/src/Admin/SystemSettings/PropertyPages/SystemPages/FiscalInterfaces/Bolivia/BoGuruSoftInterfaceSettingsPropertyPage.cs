/*
 * Shows the Bolivia GuruSoft settings on an editing page whose controls are tied directly to a
 * view model built on the page's settings manager. The constructor creates the view model and then
 * binds each control's EditValue to one view model property by name. Reading a control's value
 * calls that property's getter, and each edit calls its setter. The page keeps no copy of the
 * values: everything it shows and changes passes through the view model.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces
{
    /// <summary>
    /// Bolivia GuruSoft interface page: its switch, environment, production and test access, and issuer data kept in the system settings.
    /// </summary>
    public partial class BoGuruSoftInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// Held for the page's lifetime because every binding made in the constructor uses it as
        /// its data source.
        /// </summary>
        private readonly BoGuruSoftInterfaceSettingsViewModel _vm;

        public BoGuruSoftInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            // Must be created before the bindings below, which all name _vm as their source.
            _vm = new BoGuruSoftInterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckEnabled.DataBindings.Add("EditValue", _vm, "Enabled", false, DataSourceUpdateMode.OnPropertyChanged);
            // Passing false for formattingEnabled means no format string or format provider is
            // applied between the editor and the property.
            txtAmbiente.DataBindings.Add("EditValue", _vm, "Ambiente", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUsuario.DataBindings.Add("EditValue", _vm, "Usuario", false, DataSourceUpdateMode.OnPropertyChanged);
            txtLogin.DataBindings.Add("EditValue", _vm, "Login", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUrl.DataBindings.Add("EditValue", _vm, "Url", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUrlLogin.DataBindings.Add("EditValue", _vm, "UrlLogin", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUrlXmlPdf.DataBindings.Add("EditValue", _vm, "UrlXmlPdf", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUsuarioDev.DataBindings.Add("EditValue", _vm, "UsuarioDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtLoginDev.DataBindings.Add("EditValue", _vm, "LoginDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUrlDev.DataBindings.Add("EditValue", _vm, "UrlDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUrlLoginDev.DataBindings.Add("EditValue", _vm, "UrlLoginDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtUrlXmlPdfDev.DataBindings.Add("EditValue", _vm, "UrlXmlPdfDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtEmail.DataBindings.Add("EditValue", _vm, "Email", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRazonSocial.DataBindings.Add("EditValue", _vm, "RazonSocial", false, DataSourceUpdateMode.OnPropertyChanged);
            txtNIT.DataBindings.Add("EditValue", _vm, "NIT", false, DataSourceUpdateMode.OnPropertyChanged);
            txtLeyenda.DataBindings.Add("EditValue", _vm, "Leyenda", false, DataSourceUpdateMode.OnPropertyChanged);
            // The third argument is a member name in plain text, so each string must match a view
            // model property name exactly, including the CodigSucursal and CodigPuntoVenta
            // spelling. A mismatch is not caught at compile time.
            txtCodigSucursal.DataBindings.Add("EditValue", _vm, "CodigSucursal", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCodigPuntoVenta.DataBindings.Add("EditValue", _vm, "CodigPuntoVenta", false, DataSourceUpdateMode.OnPropertyChanged);
            txtActividadEconomica.DataBindings.Add("EditValue", _vm, "ActividadEconomica", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
