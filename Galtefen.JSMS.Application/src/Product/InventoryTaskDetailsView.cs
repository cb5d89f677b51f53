/*
 * Defines a form whose designer-built editors and detail grid are bound to the xpTask collection.
 * On save, it pushes any pending grid cell edit into its row, then ends the current edit on
 * xpTask's binding manager and closes the form. Focus changes and cell changes in the grid both
 * call UpdateQuickLook.
 */
using System.Windows.Forms;
using Galtefen.JSMS.Application.Framework;
using DevExpress.Xpo;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout.Utils;
using Galtefen.Charm.Common;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Product
{
    public partial class InventoryTaskDetailsView : BaseForm
    {
        private bool _isDeleting;
        private InventoryTask _currentTask;

        public InventoryTaskDetailsView(AppSession currentSession) : this(currentSession, null)
        {
        }

        public InventoryTaskDetailsView(AppSession currentSession, InventoryTask task)
        {
            InitializeComponent();
            // The task is stored only after InitializeComponent has created the controls, and
            // before InitializeControls runs.
            _currentTask = task;
            InitializeControls();
        }

        private void InitializeControls()
        {
        }

        private void btnSave_ItemClick(object sender, ItemClickEventArgs e)
        {
            // CloseEditor posts the active cell editor's value before UpdateCurrentRow commits the
            // row. Without it, a value still in the editor would not be in the row.
            gvDetail.CloseEditor();
            gvDetail.UpdateCurrentRow();

            EndEdit(xpTask);
            Close();
        }

        /// <summary>Ends the edit in progress on the controls bound to the data source.</summary>
        private void EndEdit(object dataSource)
        {
            BindingContext[dataSource].EndCurrentEdit();
        }

        InventoryTaskDetail getFocusedTaskDetail()
        {
            // The result is null when the focused handle has no row or when that row is not an
            // InventoryTaskDetail.
            return ((GridView)this.gvDetail).GetRow(this.gvDetail.FocusedRowHandle) as InventoryTaskDetail;
        }

        private void gvDetail_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            UpdateQuickLook();
        }

        void UpdateQuickLook()
        {
        }

        private void gvDetail_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            UpdateQuickLook();
        }

        private void bbMarkCompleted_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

    }
}
