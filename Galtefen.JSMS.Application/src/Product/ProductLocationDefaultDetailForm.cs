/*
 * Edits one ProductLocationDefault record in a dialog backed by a unit of work that the
 * constructor begins from the app session. The caller then calls LoadProductLocationDefaultWithId
 * or CreateNewProductLocationDefault, which adds the record to xpcDefaults so the designer's type,
 * vendor and location bindings edit it. Save requires a location, commits and closes; the other
 * button closes without committing.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Product
{
    public partial class ProductLocationDefaultDetailForm : BaseForm
    {
        private ProductLocationDefault _locationDefault;
        private UnitOfWork _uow;

        public ProductLocationDefaultDetailForm()
        {

        }

        public ProductLocationDefaultDetailForm(IAppSession currentSession)
        {
            InitializeComponent();
            _uow = currentSession.BeginUnitOfWork();
        }

        private void InitializeControls()
        {
            xpLocations.Session = _uow;
            xpVendors.Session = _uow;

            xpVendors.LoadingEnabled = true;
            xpLocations.LoadingEnabled = true;

            xpLocations.Load();
            xpVendors.Load();

            cmbType.EditValue = _locationDefault.typeAsInt;
            if (_locationDefault.vendor != null)
            {
                lkVendor.EditValue = _locationDefault.vendor;
            }
            if (_locationDefault.location != null)
            {
                lkLocation.EditValue = _locationDefault.location;
            }
           
        }

        /// <summary>
        /// The designer wires this to all three collections, so the edited record and the vendor
        /// and location lookup objects share _uow and can be assigned to each other.
        /// </summary>
        private void xpVendors_ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            e.Session = _uow;
        }

        public void LoadProductLocationDefaultWithId(int id)
        {
            // An id with no match falls back to a new record, so _locationDefault is set on both
            // paths before sbSave_Click reads it.
            _locationDefault = _uow.Query<ProductLocationDefault>().FirstOrDefault(p => p.id == id);
            if (_locationDefault == null)
            {
                CreateNewProductLocationDefault();
                return;
            }
            // xpcDefaults has loading disabled, so this added object is the only row its bindings
            // see.
            xpcDefaults.Add(_locationDefault);
        }


        public void CreateNewProductLocationDefault()
        {
            _locationDefault = new ProductLocationDefault(_uow);
            xpcDefaults.Add(_locationDefault);
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            // Vendor may stay empty because lkVendor allows null input, but a location is required
            // before committing.
            if(_locationDefault.location==null)
            {
                XtraMessageBox.Show("Please Select a Location.", "Select A Location");
                return;
            }
            _uow.CommitChanges();
            Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
