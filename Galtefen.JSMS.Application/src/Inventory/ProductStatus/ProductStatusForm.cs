using System;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.ProductStatus
{
    /// <summary>
    /// The product status tools of the Products tab, each in its own form: batch inactivation of
    /// products without stock or sales (ProductBatchInactivateForm), the product sync from the cloud
    /// (ProductCloudForm) and the import of external item numbers from Excel
    /// (ExternalItemNumberExcelImportForm).
    /// </summary>
    public partial class ProductStatusForm : BaseForm
    {
        private readonly AppSession _appSession;

        public ProductStatusForm(IAppSession appSession)
        {
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }

        private void Show<T>() where T : Form
        {
            using (var form = ServiceLocator.Resolve<T>())
            {
                form.ShowDialog(this);
            }
        }

        private void btnBatchInactivate_Click(object sender, EventArgs e) => Show<ProductBatchInactivateForm>();

        private void btnCloudSync_Click(object sender, EventArgs e) => Show<ProductCloudForm>();

        private void btnExternalItemNumbers_Click(object sender, EventArgs e) => Show<ExternalItemNumberExcelImportForm>();

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
