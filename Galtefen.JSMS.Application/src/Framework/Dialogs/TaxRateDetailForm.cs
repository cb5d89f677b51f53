/*
 * Opens a unit of work of its own from the session, then loads either a new tax rate (id 0) or the
 * stored one into the editors. Fractions are turned into percentages for display and back again on
 * Save, which commits the unit of work. A validation failure keeps the form open. Success sets
 * DialogResult to OK, which closes a modal form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Framework.Dialogs
{
    /// <summary>
    /// Creates or edits one tax rate in a unit of work of its own; OK means it was saved.
    /// The rate is entered as a percentage (8.25) and stored as a fraction (0.0825).
    /// </summary>
    public partial class TaxRateDetailForm : XtraForm
    {
        private readonly UnitOfWork _uow;
        private readonly TaxTable _rate;

        /// <summary>
        /// Id 0 selects creating a new rate.
        /// </summary>
        public TaxRateDetailForm(AppSession appSession) : this(appSession, 0) { }

        public TaxRateDetailForm(AppSession appSession, int id)
        {
            InitializeComponent();
            _uow = appSession.BeginUnitOfWork();
            // A new rate starts Active, and any other id is loaded by key from this unit of work.
            _rate = id == 0 ? new TaxTable(_uow) { Active = true } : _uow.GetObjectByKey<TaxTable>(id);
            // The lookup's value is the State object itself, taken from the same unit of work as
            // _rate.
            leState.Properties.DataSource = _uow.Query<State>().OrderBy(s => s.name).ToList();
            txtDescription.Text = _rate.Description;
            // A stored 0.0825 shows as 8.25.
            txtRate.EditValue = _rate.rate * 100;
            txtSecondaryRate.EditValue = _rate.SecondaryTaxRate * 100;
            leState.EditValue = _rate.state;
            ckActive.Checked = _rate.Active;
        }

        private void sbSave_Click(object sender, EventArgs e)
        {
            _rate.Description = txtDescription.Text;
            // An empty editor counts as 0, and an entered 8.25 / 100 gives 0.0825.
            _rate.rate = Convert.ToDecimal(txtRate.EditValue ?? 0m) / 100;
            _rate.SecondaryTaxRate = Convert.ToDecimal(txtSecondaryRate.EditValue ?? 0m) / 100;
            // Yields null when no state is chosen.
            _rate.state = leState.EditValue as State;
            _rate.Active = ckActive.Checked;
            try
            {
                _uow.CommitChanges();
            }
            catch (ValidationFailedException vex)
            {
                ValidationExceptionView.show(vex);
                // The edits stay on _rate, so a corrected Save commits them together.
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
