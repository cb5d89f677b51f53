/*
 * Edits one product attribute and its option list inside a single unit of work that is opened on
 * first use from the injected session. LoadDetail must be called before the form is shown;
 * otherwise the Load handler creates a new attribute. The options grid is bound straight to the
 * attribute's Options collection, so add and remove act on that collection. Nothing is written
 * until Save validates the attribute and commits the whole unit of work.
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

namespace Galtefen.JSMS.Application.Inventory.ProductAttributes
{
    /// <summary>
    /// One product attribute and its options (a size attribute with S, M, L …). Without LoadDetail
    /// it makes a new attribute. Save checks the attribute (ProductAttribute.validate) and closes
    /// with OK.
    /// </summary>
    public partial class ProductAttributeDetails : BaseForm
    {
        /// <summary>
        /// Set by the ServiceLocator.Inject call in the constructor, which runs before anything can
        /// reach Uow.
        /// </summary>
        [Inject]
        public IAppSession AppSession { get; set; }

        /// <summary>
        /// Tracks the loaded attribute, its new options and any deletions, so a single
        /// CommitChanges in Save writes them together.
        /// </summary>
        private UnitOfWork _uow;
        private ProductAttribute _attribute;

        public ProductAttributeDetails()
        {
            ServiceLocator.Inject(this);
            InitializeComponent();
        }

        private UnitOfWork Uow => _uow ?? (_uow = AppSession.BeginUnitOfWork());

        /// <summary>
        /// If this leaves _attribute null, the Load handler makes a new attribute instead.
        /// </summary>
        public void LoadDetail(int id)
        {
            _attribute = Uow.GetObjectByKey<ProductAttribute>(id);
        }

        private void ProductAttributeDetails_Load(object sender, EventArgs e)
        {
            if (_attribute == null)
            {
                _attribute = new ProductAttribute(Uow);
            }
            txtName.EditValue = _attribute.Name;
            gcOptions.DataSource = _attribute.Options;
        }

        private void btnAddOption_Click(object sender, EventArgs e)
        {
            _attribute.Options.Add(new ProductAttributeOption(Uow) { Name = "" });
            gcOptions.RefreshDataSource();
            // Focuses the new last row: with three options the index is 2.
            gvOptions.FocusedRowHandle = gvOptions.GetRowHandle(_attribute.Options.Count - 1);
        }

        private void btnRemoveOption_Click(object sender, EventArgs e)
        {
            if (gvOptions.GetFocusedRow() is ProductAttributeOption option)
            {
                _attribute.Options.Remove(option);
                // Remove only detaches the option from the collection; Delete also marks it for
                // deletion so the commit removes the stored row.
                option.Delete();
                gcOptions.RefreshDataSource();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Pushes a cell still being edited into its option before validate reads it.
            gvOptions.CloseEditor();
            gvOptions.UpdateCurrentRow();
            _attribute.Name = txtName.Text;
            if (!_attribute.validate())
            {
                XtraMessageBox.Show(this, string.Join(Environment.NewLine, _attribute.errors.Select(er => er.message)), Text);
                return;
            }
            // Reached only after validation passes; on failure the errors are shown one per line,
            // nothing is committed and the form stays open.
            Uow.CommitChanges();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without committing, so changes made here are not saved.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e) => Close();
    }
}
