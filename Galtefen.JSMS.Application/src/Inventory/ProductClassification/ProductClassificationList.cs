/*
 * Shows product classifications with a cloud-managed toggle column and opens dialogs to add, edit
 * or assign them. The grid's XPO collection gets its session from ResolveSession, which creates
 * one unit of work on first request and reuses it. Each dialog is shown modally, disposed, and
 * followed by a reload so the grid shows what was saved. Delete and the assignment button are
 * enabled only for a focused classification that is not cloud-managed, and the delete handler
 * checks the same two conditions again before asking for confirmation and deleting in a separate
 * unit of work.
 */
using DevExpress.Utils;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Ninject;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Linq;
using System.Windows.Forms;
namespace Galtefen.JSMS.Application.Inventory.ProductClassification
{
    public partial class ProductClassificationList : BaseForm
    {
        [Inject]
        public IAppSession AppSession { get; set; }

        /// <summary>
        /// Session behind xpcClassifications; null until the collection first asks for one.
        /// </summary>
        private DevExpress.Xpo.UnitOfWork _uow;

        public ProductClassificationList ()
        {
            ServiceLocator.Inject (this);
            InitializeComponent ();
        }

        /// <summary>
        /// Starts the unit of work on the first request and returns the same one on every later
        /// request.
        /// </summary>
        private void ResolveSession (object sender, DevExpress.Xpo.ResolveSessionEventArgs e)
        {
            if (_uow == null) {
                _uow = AppSession.BeginUnitOfWork ();
            }
            e.Session = _uow;
        }

        private void btnAdd_Click (object sender, EventArgs e)
        {
            // NewDetail is called before the dialog is shown, and the collection is reloaded
            // whatever the dialog returns.
            var tmp = new ProductClassificationDetail ();
            tmp.NewDetail ();
            tmp.ShowDialog (this);
            tmp.Dispose ();
            xpcClassifications.Reload ();
        }

        private void gvClassifications_DoubleClick (object sender, EventArgs e)
        {

            // A double-click with no focused classification row does nothing.
            var item = gvClassifications.GetFocusedRow () as Business.Model.ProductClassification;
            if (item != null) {
                var detail = new ProductClassificationDetail ();
                detail.LoadDetail (item.id);
                detail.ShowDialog (this);
                detail.Dispose ();
                xpcClassifications.Reload ();
            }
        }

        private void simpleButton1_Click (object sender, EventArgs e)
        {
            var row = gvClassifications.GetFocusedRow () as Business.Model.ProductClassification;
            if (row != null) {
                // Opens the assignment dialog for the focused classification's id; this button is
                // disabled for cloud-managed rows by the focused-row handler.
                var tmp = new ProductClassificationAssignment ();
                tmp.LoadClassification (row.id);
                tmp.ShowDialog (this);
                tmp.Dispose ();
                xpcClassifications.Reload ();
            }
        }

        private async void btnDelete_Click (object sender, EventArgs e)
        {
            var row = gvClassifications.GetFocusedRow () as Business.Model.ProductClassification;
            // Returns without a prompt when no classification is focused or the focused one is
            // cloud-managed.
            if (row == null) {
                return;
            }

            if (row.IsCloudManaged) {
                return;
            }

            if (XtraMessageBox.Show ($"Delete the \"{row.Title}\" classification", "Delete Classification", System.Windows.Forms.MessageBoxButtons.YesNo) == DialogResult.Yes) {

                try {
                    using (var uow = AppSession.BeginUnitOfWork ()) {
                        // The grid and all three buttons stay disabled until the finally block,
                        // whether the delete succeeds or throws.
                        gcClassifications.Enabled = false;
                        btnDelete.Enabled = false;
                        btnAdd.Enabled = false;
                        simpleButton1.Enabled = false;

                        // row belongs to the grid's session, so the classification is fetched
                        // again by id in this unit of work and deleted there; a null result
                        // deletes nothing.
                        var tmp = await uow.Query<Business.Model.ProductClassification> ().FirstOrDefaultAsync (a => a.id == row.id);
                        tmp?.Delete ();
                        await uow.CommitChangesAsync ();
                    }
                }
                catch (Exception exc) {
                    XtraMessageBox.Show (exc.Message);
                }
                finally {
                    gcClassifications.Enabled = true;
                    btnDelete.Enabled = true;
                    btnAdd.Enabled = true;
                    simpleButton1.Enabled = true;
                }
                // Reloads only after a Yes answer, after the controls are re-enabled.
                xpcClassifications.Reload ();
            }
        }

        private void gvClassifications_FocusedRowChanged (object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var classification = gvClassifications.GetFocusedRow () as Business.Model.ProductClassification;
            // Enables both buttons only for a focused, non-cloud-managed classification; a null
            // row or a cloud-managed one disables them.
            if (classification != null && classification.IsCloudManaged == false) {
                btnDelete.Enabled = true;
                simpleButton1.Enabled = true;
            } else {
                btnDelete.Enabled = false;
                simpleButton1.Enabled = false;
            }
        }
    }
}
