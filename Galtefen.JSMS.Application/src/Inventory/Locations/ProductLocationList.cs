/*
 * Binds the location grid to a live collection in a unit of work held by the form, so that cell
 * edits and new rows stay pending in it until Save commits them. The defaults grid is a read-only
 * list loaded through the same unit of work. Deleting a location or a default commits through that
 * unit of work as well. LoadData runs after every save, delete or default dialog, and it starts a
 * new unit of work and rebinds both grids to it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Application.Product;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.Locations
{
    /// <summary>
    /// The stock locations, edited in the grid (description, display, discrepancies, sellable, web
    /// inventory, return bin, order), and the location defaults (which location a vendor's or a
    /// type's stock goes to), edited in ProductLocationDefaultDetailForm. A location that has had
    /// inventory or that a default names can't be deleted.
    /// </summary>
    public partial class ProductLocationList : BaseForm
    {
        private readonly AppSession _appSession;
        /// <summary>
        /// The grids' objects belong to this unit of work, and LoadData replaces it each time it
        /// runs.
        /// </summary>
        private UnitOfWork _uow;

        public ProductLocationList(IAppSession appSession)
        {
            // The cast needs the concrete AppSession, and any other IAppSession implementation
            // throws InvalidCastException.
            _appSession = (AppSession)appSession;
            InitializeComponent();
        }

        private void ProductLocationList_Load(object sender, EventArgs e) => LoadData();

        private void LoadData()
        {
            _uow = _appSession.BeginUnitOfWork();
            // An XPCollection tied to _uow lets grid edits change the persistent objects directly.
            gcLocations.DataSource = new XPCollection<ProductLocation>(_uow);
            gcDefaults.DataSource = _uow.Query<ProductLocationDefault>().ToList();
        }

        private void btnNewLocation_Click(object sender, EventArgs e)
        {
            var locations = (XPCollection<ProductLocation>)gcLocations.DataSource;
            // The new location exists only in _uow, marked sellable, until Save commits it.
            locations.Add(new ProductLocation(_uow) { description = "New Location", isSellable = true });
            gcLocations.RefreshDataSource();
            // GetRowHandle turns the collection index into a grid row handle: with five locations,
            // index 4 is the new row wherever the grid's sort shows it.
            gvLocations.FocusedRowHandle = gvLocations.GetRowHandle(locations.Count - 1);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // These two calls push a cell that is still being edited into its object, and without
            // them the commit leaves out the value being typed.
            gvLocations.CloseEditor();
            gvLocations.UpdateCurrentRow();
            _uow.CommitChanges();
            LoadData();
        }

        /// <summary>Why the location can't be deleted, or null when it can.</summary>
        private string CanLocationBeDeleted(ProductLocation location)
        {
            // The default check comes first, so a location that is both named by a default and has
            // had inventory reports the default reason.
            if (_uow.Query<ProductLocationDefault>().Any(d => d.location.id == location.id))
            {
                return Resources.ProductLocationList_CanLocationBeDeleted_This_location_is_in_use_by_a_location_default_definition_;
            }
            if (!location.canDelete())
            {
                return Resources.ProductLocationList_CanLocationBeDeleted_This_location_has_had_inventory_and_can_not_be_deleted_;
            }
            return null;
        }

        private void btnDeleteLocation_Click(object sender, EventArgs e)
        {
            if (!(gvLocations.GetFocusedRow() is ProductLocation location))
            {
                return;
            }
            // A null reason means the location may be deleted.
            var reason = CanLocationBeDeleted(location);
            if (reason != null)
            {
                XtraMessageBox.Show(this, reason, Resources.ProductLocationList_CanLocationBeDeleted_This_location_can_not_be_deleted);
                return;
            }
            if (XtraMessageBox.Show(this, Resources.ProductLocationList_simpleButton2_Click_Are_you_sure_you_want_to_delete_this_location_,
                    Resources.ProductLocationList_simpleButton2_Click_Deleting_Product_Location, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            try
            {
                location.Delete();
                // This commit also saves any other pending edits in the location grid, since they
                // share _uow.
                _uow.CommitChanges();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, ex.Message, Resources.ProductLocationList_simpleButton4_Click_Unexpected_Error);
            }
            // The reload happens whether or not the delete succeeded, so the grid then shows what
            // the store holds.
            LoadData();
        }

        /// <summary>
        /// A null id opens the dialog on a new default, and a value loads that default. The reload
        /// after it runs whatever the dialog returns, and it rebinds the location grid to a fresh
        /// unit of work.
        /// </summary>
        private void ShowDefault(int? id)
        {
            using (var form = new ProductLocationDefaultDetailForm(_appSession))
            {
                if (id.HasValue)
                {
                    form.LoadProductLocationDefaultWithId(id.Value);
                }
                else
                {
                    form.CreateNewProductLocationDefault();
                }
                form.ShowDialog(this);
            }
            LoadData();
        }

        private void btnNewDefault_Click(object sender, EventArgs e) => ShowDefault(null);

        private void btnEditDefault_Click(object sender, EventArgs e)
        {
            // With no focused default, nothing opens.
            if (gvDefaults.GetFocusedRow() is ProductLocationDefault locationDefault)
            {
                ShowDefault(locationDefault.id);
            }
        }

        private void btnDeleteDefault_Click(object sender, EventArgs e)
        {
            if (!(gvDefaults.GetFocusedRow() is ProductLocationDefault locationDefault))
            {
                return;
            }
            if (XtraMessageBox.Show(this, Resources.ProductLocationList_simpleButton3_Click_Are_you_sure_you_want_to_delete_this_location_default_,
                    Resources.ProductLocationList_simpleButton3_Click_Deleting_Product_Location_Default, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                locationDefault.Delete();
                // Like the location delete, this commit includes any pending location-grid edits.
                _uow.CommitChanges();
                LoadData();
            }
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
