/*
 * Shows product attributes in a read-only grid bound to an XPO collection and lets the user open,
 * create or delete them. The collection gets its session from ResolveSession, which starts one
 * unit of work on first request, reuses it for later loads and disposes it when the form closes.
 * Opening and creating go through a modal ProductAttributeDetails dialog, after which the
 * collection is reloaded so the grid shows what was saved. Deleting runs in its own short-lived
 * unit of work, with the grid and buttons disabled while the async query and commit are pending.
 */
using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo;

using DevExpress.XtraEditors;

using Ninject;

using Galtefen.JSMS.Application.Controls.BaseForms;

using Galtefen.JSMS.Business;

using Galtefen.JSMS.Business.Services.Framework.Services.Security;

using System;

using System.Windows.Forms;
using System.Linq;

namespace Galtefen.JSMS.Application.Inventory.ProductAttributes
{
    public partial class ProductAttributeList : BaseForm
    {
        [Inject]
        public IAppSession AppSession { get; set; }
        private UnitOfWork _uow;

        public ProductAttributeList ()
        {
            // Injection runs before InitializeComponent so AppSession is set before the grid's
            // collection can ask ResolveSession for a session.
            ServiceLocator.Inject (this);
            InitializeComponent ();
            // Delete starts disabled and is enabled only while the grid has a focused row object,
            // so the delete handler has a Name and id to read.
            btnDelete.Enabled = false;
            gvProductAttributes.FocusedRowChanged += (s, a) => btnDelete.Enabled = gvProductAttributes.GetFocusedRow () != null;
            FormClosed += (s, a) => _uow?.Dispose ();
        }

        /// <summary>
        /// Creates the grid's unit of work on the first request and hands back that same instance
        /// afterwards, so all loaded rows share one session.
        /// </summary>
        private void ResolveSession (object sender, ResolveSessionEventArgs e)
        {
            if (_uow == null) {
                _uow = AppSession.BeginUnitOfWork ();
            }
            e.Session =  _uow;
        }

        private void gvProductAttributes_DoubleClick (object sender, EventArgs e)
        {
            var attr = gvProductAttributes.GetFocusedRow () as ProductAttribute;
            if (attr != null) {
                // The dialog is disposed by the using block before the reload, and the reload runs
                // whatever the dialog returned.
                using (var detail = new ProductAttributeDetails ()) {
                    detail.LoadDetail (attr.id);
                    detail.ShowDialog (this);
                }
                dtaProductAttributes.Reload ();
                gvProductAttributes.Focus ();
            }
        }

        private void btnNew_Click (object sender, EventArgs e)
        {
            using (var attr = new ProductAttributeDetails ()) {

                // Only an OK result reloads the list; any other result leaves it as it was.
                if (attr.ShowDialog () == DialogResult.OK) {
                    dtaProductAttributes.Reload ();
                    gvProductAttributes.Focus ();
                }
            }

        }

        private async void btnDelete_Click (object sender, EventArgs e)
        {
            var dret = XtraMessageBox.Show (string.Format(ProductAttributeResource.ProductAttribute_AreYouSureDelete, gvProductAttributes.GetFocusedRowCellValue("Name")),
                ProductAttributeResource.ProductAttribute_DeleteAttribute, MessageBoxButtons.YesNo);
            if (dret == DialogResult.Yes) {
                try {
                    using (var uow = AppSession.BeginUnitOfWork ()) {
                        // Disabling the grid and both buttons keeps another delete or a row edit
                        // from starting while the awaits below are pending.
                        paGridControl.Enabled = false;
                        btnDelete.Enabled = false;
                        btnNew.Enabled = false;

                        // The focused row's id is looked up again in the new unit of work; if
                        // nothing matches, data is null, nothing is deleted and the commit has no
                        // changes.
                        var data = await uow.Query<ProductAttribute>().FirstOrDefaultAsync(a => a.id == Convert.ToInt32(gvProductAttributes.GetFocusedRowCellValue("id")));
                           data?.Delete();
                           await uow.CommitChangesAsync();
                    }
                }
                catch (Exception exc) {
                    XtraMessageBox.Show (exc.Message);
                }
                finally {
                    paGridControl.Enabled = true;
                    btnDelete.Enabled = true;
                    btnNew.Enabled = true;
                }

            }
            // This reload runs whether the user answered Yes or No.
            dtaProductAttributes.Reload ();
            gvProductAttributes.Focus ();

        }
    }
}
