using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Peru.Facele
{
    /// <summary>
    /// NubeFact interface page: its service route and token and the store's flags kept in the system settings.
    /// </summary>
    public partial class PeNubeFactInterfaceSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly PeNubeFactInterfaceSettingsViewModel _vm;

        public PeNubeFactInterfaceSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new PeNubeFactInterfaceSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            txtRuta.DataBindings.Add("EditValue", _vm, "Ruta", false, DataSourceUpdateMode.OnPropertyChanged);
            txtToken.DataBindings.Add("EditValue", _vm, "Token", false, DataSourceUpdateMode.OnPropertyChanged);
            txtAirport.DataBindings.Add("EditValue", _vm, "Airport", false, DataSourceUpdateMode.OnPropertyChanged);
            txtTopBrands.DataBindings.Add("EditValue", _vm, "TopBrands", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
