using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Customer.DetailView
{
    /// <summary>
    /// Edits one wish-list item of a customer (product, quantity, description, for whom, notes). The item
    /// lives in the caller's nested unit of work: OK keeps the values typed, Cancel leaves them to
    /// be discarded with that unit of work.
    /// </summary>
    public partial class WishListView : BaseForm
    {
        private readonly AppSession _was;
        private readonly CustomerWishlistItem _item;

        public WishListView(AppSession was, CustomerWishlistItem item)
        {
            _was = was;
            _item = item;
            InitializeComponent();
            if (_item.dateAdded == DateTime.MinValue)
            {
                _item.dateAdded = DateTime.Now;
            }
            if (_item.Qty == 0)
            {
                _item.Qty = 1;
            }
            lkProduct.Properties.DataSource = _item.Session.Query<Business.Model.Product>().OrderBy(p => p.styleNumber).ToList();
            lkProduct.EditValue = _item.product;
            spnQty.EditValue = (decimal)_item.Qty;
            txtDescription.Text = _item.Description;
            txtForWhom.Text = _item.forWhom;
            memoNotes.Text = _item.Notes;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!(lkProduct.EditValue is Business.Model.Product product))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Choose the product.", Text);
                return;
            }
            _item.product = product;
            _item.Qty = Convert.ToInt32(spnQty.EditValue);
            _item.Description = txtDescription.Text;
            _item.forWhom = txtForWhom.Text;
            _item.Notes = memoNotes.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
