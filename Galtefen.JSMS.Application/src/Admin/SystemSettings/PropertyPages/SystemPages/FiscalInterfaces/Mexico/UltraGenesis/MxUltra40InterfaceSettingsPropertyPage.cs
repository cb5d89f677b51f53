/*
 * Builds the settings page for the Ultra 4.0 fiscal interface by binding each editor to one
 * property of a view model that wraps the page's settings manager. Each edit goes from the editor,
 * through its binding, into a view model setter, and from there to the settings manager; this page
 * has no separate save step. The constructor's order matters: it creates the controls, then the
 * view model, then the bindings.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Mexico.UltraGenesis
{
    /// <summary>
    /// Ultra Facturacion 4.0 page: its switch, environment, AWS keys and queues, sender and store data kept in the system settings.
    /// </summary>
    public partial class MxUltra40InterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        /// <summary>
        /// The only data source for every binding on the page; the constructor creates one instance
        /// per page.
        /// </summary>
        private readonly MxUltra40InterfaceSettingsViewModel _vm;

        public MxUltra40InterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            // Must run first, because it creates the editors; the fields are null until then, so
            // the DataBindings calls below would throw without it.
            InitializeComponent();
            // Built after the base constructor has run, so it gets the page's SettingsManager;
            // every property of the view model reads and writes through it.
            _vm = new MxUltra40InterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            ckFacturacion.DataBindings.Add("EditValue", _vm, "Facturacion", false, DataSourceUpdateMode.OnPropertyChanged);
            // The property names are plain strings matched against the view model at run time, so
            // the compiler will not catch a rename there; the 19 names here match the view model's
            // 19 properties one to one.
            txtAmbiente.DataBindings.Add("EditValue", _vm, "Ambiente", false, DataSourceUpdateMode.OnPropertyChanged);
            // The five Dev fields and the five Pro fields below form two parallel groups, each
            // bound to its own setting; nothing on this page links Ambiente to either group.
            txtAccessKeyDev.DataBindings.Add("EditValue", _vm, "AccessKeyDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSecretKeyDev.DataBindings.Add("EditValue", _vm, "SecretKeyDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTopicARNDev.DataBindings.Add("EditValue", _vm, "TopicARNDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtQueueNameDev.DataBindings.Add("EditValue", _vm, "QueueNameDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtQueueARNDev.DataBindings.Add("EditValue", _vm, "QueueARNDev", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAccessKeyPro.DataBindings.Add("EditValue", _vm, "AccessKeyPro", false, DataSourceUpdateMode.OnPropertyChanged);
            txtSecretKeyPro.DataBindings.Add("EditValue", _vm, "SecretKeyPro", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTopicARNPro.DataBindings.Add("EditValue", _vm, "TopicARNPro", false, DataSourceUpdateMode.OnPropertyChanged);
            txtQueueNamePro.DataBindings.Add("EditValue", _vm, "QueueNamePro", false, DataSourceUpdateMode.OnPropertyChanged);
            txtQueueARNPro.DataBindings.Add("EditValue", _vm, "QueueARNPro", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRazon.DataBindings.Add("EditValue", _vm, "Razon", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRFC.DataBindings.Add("EditValue", _vm, "RFC", false, DataSourceUpdateMode.OnPropertyChanged);
            txtRegimen.DataBindings.Add("EditValue", _vm, "Regimen", false, DataSourceUpdateMode.OnPropertyChanged);
            txtCP.DataBindings.Add("EditValue", _vm, "CP", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTiendaCharm.DataBindings.Add("EditValue", _vm, "TiendaCharm", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTiendaSAP.DataBindings.Add("EditValue", _vm, "TiendaSAP", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTiendaDireccion.DataBindings.Add("EditValue", _vm, "TiendaDireccion", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
