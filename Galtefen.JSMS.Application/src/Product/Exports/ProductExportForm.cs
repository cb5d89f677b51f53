using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.ExportImport.Helpers;
using Galtefen.JSMS.Business.ExportImport.Model;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Exports
{
    /// <summary>
    /// The product export of the products chosen on the Products tab: the rows to export and what
    /// the file carries (title, description, price, cost, images), written as the product XML file
    /// that the product import reads. Kits are written first, then single products, then the rest,
    /// as the rows' sort key says.
    /// </summary>
    public partial class ProductExportForm : BaseForm
    {
        private readonly AppSession _appSession;
        private readonly List<ProductClassExport> _products;

        public ProductExportForm(AppSession appSession, List<ProductClassExport> products)
        {
            InitializeComponent();
            _appSession = appSession;
            _products = products;
            gcProducts.DataSource = _products;
            // The cost goes into the file only for users who may see costs, as the import's cost
            // option is shown only to them.
            ckIncludeCost.Visible = _appSession.secCheck(SecDefs.SYSTEM_COSTANDPROFIT) && _appSession.secCheck(SecDefs.SYSTEM_COSTANDPROFIT_PRODUCTXMPIMPORT);
            ckIncludeCost.Checked = false;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            gvProducts.CloseEditor();
            gvProducts.UpdateCurrentRow();
            var toExport = _products.Where(p => p.export).OrderBy(p => p.sort).ToList();
            if (toExport.Count == 0)
            {
                XtraMessageBox.Show("No products are selected to export.", Text, MessageBoxButtons.OK);
                return;
            }
            using (var sfd = new SaveFileDialog { Filter = "XML Files (*.xml)|*.xml", FileName = "products.xml" })
            {
                if (sfd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                var export = new ProductExportCollection(_appSession)
                {
                    CreatedDate = DateTime.Now,
                    Description = txtDescription.Text,
                    IncludeTitle = ckIncludeTitle.Checked,
                    IncludeDescription = ckIncludeDescription.Checked,
                    IncludePrice = ckIncludePrice.Checked,
                    IncludeCost = ckIncludeCost.Visible && ckIncludeCost.Checked,
                    IncludeImages = ckIncludeImages.Checked
                };
                Cursor.Current = Cursors.WaitCursor;
                export.BeginExport(sfd.FileName);
                foreach (var product in toExport)
                {
                    export.ExportProduct(product.productId);
                }
                export.EndExport();
                Cursor.Current = Cursors.Default;
            }
            XtraMessageBox.Show(string.Format("{0} products exported.", toExport.Count), Text, MessageBoxButtons.OK);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
