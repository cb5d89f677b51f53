/*
 * Builds the CSC interface settings page: the designer-made controls are bound at load time to a
 * view model that reads and writes each setting through the page's SettingsManager. The location
 * and shipping-product lookups load through XPO collections that take their session from the
 * page's UnitOfWork.
 */
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Application.Helper;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages.Interfaces
{
    public partial class CscInterfacePropertyPage : BaseSystemSettingPropertyPage
    {
        private CscInterfacePropertyPageViewModel _vm;

        public CscInterfacePropertyPage(IAppSession sess) : base(sess)
        {
            InitializeComponent();
            // SettingsManager comes from the base page, so this runs after base(sess); the view
            // model must exist before Load binds to it.
            _vm = new CscInterfacePropertyPageViewModel(SettingsManager);

        }
        public CscInterfacePropertyPage()
        {
            // Builds the controls only; this path creates no view model.
            InitializeComponent();
        }

        /// <summary>
        /// Property names are passed as strings, so renaming a view-model property means changing
        /// the matching string here.
        /// </summary>
        private void CscInterfacePropertyPage_Load(object sender, System.EventArgs e)
        {
            txtApiKey.BindTo("EditValue", _vm, "CSCSiteKey");
            txtSiteUrl.BindTo("EditValue", _vm, "CSCSiteUrl");
            lookupInventoryLocations.BindTo("EditValue", _vm, "InventoryLocationId");
            ckPullInventory.BindTo("EditValue", _vm, "PullInventory");
            ckGenerateFiscalDoc.BindTo("EditValue", _vm, "GenerateFiscalDoc");
            ckGenerateReceipt.BindTo("EditValue", _vm, "GenerateReceipt");
            ckUseExternalTaxCalculation.BindTo("EditValue", _vm, "UseExternalTaxCalculationMethod");
            leShippingProduct.BindTo("EditValue", _vm, "ShippingProductId");
            ckClickAndCollect.BindTo("EditValue", _vm, "AcceptClickAndCollectOrders");
            this.chkCreateTransfersClick.BindTo("EditValue", _vm, "CreateTransfersClickCollect");
            this.txtTransferStoreId.BindTo("EditValue", _vm, "TransferToStoreId");
            this.ckClickAndCollectTransfers.BindTo("EditValue", _vm, "ReceiveClickAndCollectTransfers");
        }

        private void xpCollection1_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            // Both lookups load through the page's own UnitOfWork.
            e.Session = UnitOfWork;
        }

        private void xpCollection2_ResolveSession(object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            e.Session = UnitOfWork;
        }
    }
}
