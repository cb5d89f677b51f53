using System;
using System.Linq;
using DevExpress.Data;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Application.Framework.Dialogs;

namespace Galtefen.JSMS.Application.Main.Management.TaxRates
{
    /// <summary>
    /// Tax Rates Main Display. Allows the user to view, add, edit and delete tax rates.
    /// </summary>
    public partial class TaxRatesGridView : XtraUserControl
    {
        private AppSession _appSession;
        private UnitOfWork _uow;
        /// <summary>
        /// Constructs the gridview by initializing some behaviours and also database session information.
        /// </summary>
        /// <param name="appSession">
        /// The current session provider for loading data.
        /// </param>
        /// <param name="uow">
        /// An existing unit of work if available.
        /// </param>
        public TaxRatesGridView(AppSession appSession, UnitOfWork uow = null)
        {
           
            _appSession = appSession;
            // With no unit of work passed in, this control opens its own. A shared one from the
            // caller also commits any other pending changes it holds whenever this control
            // commits.
            if (uow == null)
            {
                _uow = _appSession.BeginUnitOfWork();
            }
            else
            {
                _uow = uow;
            }
            // _uow must be set before InitializeComponent, since the collection wired up there
            // resolves its session through ResolveSession.
            InitializeComponent();
        }
        /// <summary>
        /// Binds the grid's collection to this control's unit of work, so rows loaded here can be
        /// changed and committed through _uow.
        /// </summary>
        private void ResolveSession(object sender, ResolveSessionEventArgs e)
        {
            e.Session = _uow;
        }

        /// <summary>
        /// Control buttons based on selection. If nothing is selected we disbale adit and delete.
        /// </summary>
        /// <param name="sender">
        /// The current view.
        /// </param>
        /// <param name="e">
        /// Event payload.
        /// </param>
        private void gvTaxRates_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The focused row decides this, not the multi-row selection. Add and set-as-default
            // stay enabled either way and check for a null rate themselves.
            if (GetCurrentlySelectedRate() == null)
            {
                sbDeleteTax.Enabled = false;
                sbEditTax.Enabled = false;
            }
            else
            {
                sbDeleteTax.Enabled = true;
                sbEditTax.Enabled = true;
            }
        }
        /// <summary>
        /// Returns the currently selected tax rate on the rate gridview.
        /// </summary>
        /// <returns>
        /// The tax rate if a rate is selected, NULL if nothing is selected.
        /// </returns>
        private TaxTable GetCurrentlySelectedRate()
        {
            return gvTaxRates.GetFocusedRow() as TaxTable;
        }
        /// <summary>
        /// Deletes a rate that is selected.
        /// </summary>
        /// <param name="sender">
        /// View Sending the event.
        /// </param>
        /// <param name="e">
        /// Event Data.
        /// </param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            TaxTable rate = GetCurrentlySelectedRate();
            if (rate != null)
            {
                // The p2 format shows the stored fraction as a percentage, for example 0.0825
                // becomes 8.25 %.
                if (DevExpress.XtraEditors.XtraMessageBox.Show(String.Format("Delete Rate {0} ({1:p2})", rate.Description, rate.rate), "Delete Rate", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    rate.Delete();
                    try
                    {
                        _uow.CommitChanges();
                    }
                    catch (ValidationFailedException vex)
                    {
                        ValidationExceptionView.show(vex);
                        _uow.ReloadChangedObjects();
                        return;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message, "Unexpected Error");
                        _uow.ReloadChangedObjects();
                        return;
                    }
                    // Reload so the grid stops showing the deleted object.
                    xpcTaxRates.Reload();
                }
            }
        }
        /// <summary>
        /// Edit the currently selected tax rate. If nothing is selected this button will be disabled.
        /// </summary>
        /// <param name="sender">
        /// The view.
        /// </param>
        /// <param name="e">
        /// Thge event data.
        /// </param>
        private void sbEditTax_Click(object sender, EventArgs e)
        {
            ShowEditor();
        }
        /// <summary>
        /// Calls the tax rate detail form to create a new tax.
        /// </summary>
        /// <param name="sender">
        /// The Add tax object sending the event.
        /// </param>
        /// <param name="e">
        /// The event data.
        /// </param>
        private void sbAddTax_Click(object sender, EventArgs e)
        {
            // The detail form gets only the app session, not _uow. Its saves happen outside this
            // control's unit of work, so the grid is reloaded after it reports OK.
            TaxRateDetailForm frmRateDetail = new TaxRateDetailForm(_appSession);
            if (frmRateDetail.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                xpcTaxRates.Reload();
            }
        }
        /// <summary>
        /// Allows the user to edit a tax rate by double clicking on the rate.
        /// </summary>
        /// <param name="sender">
        /// The grid view sending the event.
        /// </param>
        /// <param name="e">
        /// Event data.
        /// </param>
        private void gcTaxRates_DoubleClick(object sender, EventArgs e)
        {
            ShowEditor();
        }
        /// <summary>
        /// Edit the currently selected tax rate.
        /// </summary>
        private void ShowEditor()
        {
            TaxTable rate = GetCurrentlySelectedRate();
            if (rate != null)
            {
                // The form is passed the id rather than the object, so it loads its own copy. The
                // grid's copy is refreshed only through the Reload below.
                TaxRateDetailForm frmRateDetail = new TaxRateDetailForm(_appSession, rate.id);
                if (frmRateDetail.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                {
                    xpcTaxRates.Reload();
                }
            }
        }
        /// <summary>
        /// Assigned a tax rate as the default for the store. Only one default rate may exist.
        /// </summary>
        /// <param name="sender">
        /// the button sending the event.
        /// </param>
        /// <param name="e">
        /// event data.
        /// </param>
        private void sbSetAsDefault_Click(object sender, EventArgs e)
        {
            TaxTable rate = GetCurrentlySelectedRate();
            if (rate != null)
            {
                // A rate without a state is rejected before any confirmation prompt or any change
                // to the data.
                if (rate.state == null)
                {
                    XtraMessageBox.Show("Default Tax Rates must have an assigned State.", "Default Tax Rate Error", System.Windows.Forms.MessageBoxButtons.OK);
                    return;
                }
                if (XtraMessageBox.Show(String.Format("Make {0} ({1:p2}) The Default Rate?", rate.Description, rate.rate), "Default Rate", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // Clears every existing default first and commits it on its own, so at most
                    // one rate is flagged before the new one is set. If this first commit fails,
                    // the chosen rate is left unchanged.
                    foreach (var r in _uow.Query<TaxTable>().Where(r => r.defaultRate == true))
                    {
                        r.defaultRate = false;
                    }
                    try
                    {
                        _uow.CommitChanges();
                    }
                    catch(ValidationFailedException vex)
                    {
                        ValidationExceptionView.show(vex);
                        // Discards the unsaved edits so the unit of work matches the database
                        // again before the next action.
                        _uow.ReloadChangedObjects();
                        return;
                    }
                    catch(Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message, "Unexpected Error");
                        _uow.ReloadChangedObjects();
                        return;
                    }
                    // Set only after the clear has been committed. If this second commit fails,
                    // the store is left with no default rate, because the earlier clear is already
                    // saved and is not undone by the reload.
                    rate.defaultRate = true;
                    try
                    {
                        _uow.CommitChanges();
                    }
                    catch (ValidationFailedException vex)
                    {
                        ValidationExceptionView.show(vex);
                        _uow.ReloadChangedObjects();
                        return;
                    }
                    catch (Exception ex)
                    {
                        XtraMessageBox.Show(ex.Message, "Unexpected Error");
                        _uow.ReloadChangedObjects();
                        return;
                    }

                    xpcTaxRates.Reload();
                }
            }
        }
    }
}
