/*
 * Edits one product classification and its options within a single unit of work that is opened
 * lazily from the injected session. Call NewDetail or LoadDetail before the form is shown; if
 * neither leaves a classification, the Load handler creates one. The grid is bound to the Options
 * collection, and the add and remove buttons change that collection directly. Save pushes any open
 * grid edit, copies the title, validates, and only then commits.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Ninject;

namespace Galtefen.JSMS.Application.Inventory.ProductClassification
{
    /// <summary>
    /// One product classification and its options (a season classification with Spring, Summer …).
    /// NewDetail or no load makes a new one. Save checks it (ProductClassification.validate) and
    /// closes with OK.
    /// </summary>
    public partial class ProductClassificationDetail : BaseForm
    {
        /// <summary>
        /// Filled by ServiceLocator.Inject in the constructor; Uow depends on it being set.
        /// </summary>
        [Inject]
        public IAppSession AppSession { get; set; }

        /// <summary>
        /// Holds every change made on this form until Save commits them all at once.
        /// </summary>
        private UnitOfWork _uow;
        private Business.Model.ProductClassification _classification;

        public ProductClassificationDetail()
        {
            ServiceLocator.Inject(this);
            InitializeComponent();
        }

        /// <summary>
        /// Created on first access, so NewDetail, LoadDetail and the handlers all share one unit of
        /// work.
        /// </summary>
        private UnitOfWork Uow => _uow ?? (_uow = AppSession.BeginUnitOfWork());

        public void NewDetail()
        {
            _classification = new Business.Model.ProductClassification(Uow);
        }

        public void LoadDetail(int id)
        {
            // If this leaves the field null, the Load handler falls back to a new classification.
            _classification = Uow.GetObjectByKey<Business.Model.ProductClassification>(id);
        }

        private void ProductClassificationDetail_Load(object sender, EventArgs e)
        {
            if (_classification == null)
            {
                _classification = new Business.Model.ProductClassification(Uow);
            }
            txtName.EditValue = _classification.Title;
            gcOptions.DataSource = _classification.Options;
        }

        private void btnAddOption_Click(object sender, EventArgs e)
        {
            _classification.Options.Add(new ProductClassificationOption(Uow) { Value = "" });
            gcOptions.RefreshDataSource();
            // Focuses the row just added: with four options, the handle of index 3.
            gvOptions.FocusedRowHandle = gvOptions.GetRowHandle(_classification.Options.Count - 1);
        }

        private void btnRemoveOption_Click(object sender, EventArgs e)
        {
            if (gvOptions.GetFocusedRow() is ProductClassificationOption option)
            {
                _classification.Options.Remove(option);
                // Marks the option deleted as well as dropping it from the collection, so the
                // commit removes it.
                option.Delete();
                gcOptions.RefreshDataSource();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Ends an open cell edit so its value reaches the option before validation.
            gvOptions.CloseEditor();
            gvOptions.UpdateCurrentRow();
            _classification.Title = txtName.Text;
            if (!_classification.validate())
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, _classification.errors.Select(er => er.message)), Text);
                return;
            }
            // Only reached when validate passes; otherwise the errors are listed one per line and
            // nothing is committed.
            Uow.CommitChanges();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without committing the unit of work.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) => Close();
    }
}
