using System;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    /// <summary>
    /// A custom (handmade) invoice line: description, quantity, price and whether it is taxed. The
    /// line sits in the caller's nested unit of work; OK writes the values onto it (the caller
    /// commits), Cancel leaves it.
    /// </summary>
    public partial class CustomLineItemDetailForm : BaseForm
    {
        private readonly InvoiceDetail _detail;

        public CustomLineItemDetailForm(InvoiceDetail detail)
        {
            _detail = detail;
            InitializeComponent();
            txtDescription.EditValue = detail.description;
            seQty.Value = detail.qty == 0 ? 1 : detail.qty;
            sePrice.Value = detail.price;
            ckTaxable.Checked = detail.taxable;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtDescription.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Enter a description.", Text);
                return;
            }
            _detail.description = txtDescription.Text.Trim();
            _detail.qty = Convert.ToInt32(Math.Truncate(seQty.Value));
            _detail.listPrice = sePrice.Value;
            _detail.price = sePrice.Value;
            _detail.taxable = ckTaxable.Checked;
            _detail.total = _detail.qty * _detail.price;
            DialogResult = DialogResult.OK;
        }
    }
}
