using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.FiscalInterfaces.Argentina.FiscalPrinter
{
    /// <summary>
    /// Argentine fiscal printer general page: the Factura B amount above which customer data is required, through ArFiscalPrinterGeneralSettingsViewModel.
    /// </summary>
    public partial class ArFiscalPrinterGeneralSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly ArFiscalPrinterGeneralSettingsViewModel _vm;

        public ArFiscalPrinterGeneralSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new ArFiscalPrinterGeneralSettingsViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            spFacturaBMinimum.DataBindings.Add("EditValue", _vm, "FacturaBMinimum", true, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
