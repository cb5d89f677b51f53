using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Printers.ReceiptTemplates
{
    /// <summary>
    /// Fiscal gift receipt template page: the template text of the fiscal gift receipt.
    /// </summary>
    public partial class FiscalGiftReceiptTemplatePropertyPage : BaseSystemSettingPropertyPage
    {
        private readonly FiscalGiftReceiptTemplateViewModel _vm;

        public FiscalGiftReceiptTemplatePropertyPage(IAppSession appSession) : base(appSession)
        {
            InitializeComponent();
            _vm = new FiscalGiftReceiptTemplateViewModel(SettingsManager);
            // OnPropertyChanged pushes each edit into the bound object as it is made.
            txtGiftReceiptTemplate.DataBindings.Add("EditValue", _vm, "GiftReceiptTemplate", false, DataSourceUpdateMode.OnPropertyChanged);
        }
    }
}
