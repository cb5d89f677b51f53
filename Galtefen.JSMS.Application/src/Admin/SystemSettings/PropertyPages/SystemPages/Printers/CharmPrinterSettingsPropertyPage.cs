using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers
{
    /// <summary>
    /// Printer settings page: how this client prints receipts (CharmPrinterSettings row) and the page settings override.
    /// </summary>
    public partial class CharmPrinterSettingsPropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly CharmPrinterSettingsViewModel _vm;
        private readonly CharmPrinterSettings _settings;

        public CharmPrinterSettingsPropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new CharmPrinterSettingsViewModel(SettingsManager);
            // The lowest-id row is edited; with none, a new one is made in the page's unit of work,
            // which is saved when the page is left.
            _settings = new XPQuery<CharmPrinterSettings>(UnitOfWork).OrderBy(s => s.id).FirstOrDefault() ?? new CharmPrinterSettings(UnitOfWork);
            foreach (var value in Enum.GetValues(typeof(CharmPrinterSettings.CharmPrinterClientMode)))
                cbClientMode.Properties.Items.Add(value);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            cbClientMode.DataBindings.Add("EditValue", _settings, "ClientMode", false, DataSourceUpdateMode.OnPropertyChanged);
            txtOverridePageSettings.DataBindings.Add("EditValue", _vm, "OverridePageSettings", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
