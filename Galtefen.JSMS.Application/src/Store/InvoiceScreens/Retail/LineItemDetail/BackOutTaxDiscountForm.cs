/*
 * Backs tax out of a tax-inclusive amount: each edit of txtAmount splits it, using the session's
 * tax percentage setting, into pre-tax and tax fields, and OK copies those results into the three
 * properties.
 */
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Windows.Forms;
using Galtefen.JSMS.Business.Constants;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    public partial class BackOutTaxDiscountForm : BaseForm
    {
        AppSession _was;
        public BackOutTaxDiscountForm(AppSession was)
        {
            _was = was;

            InitializeComponent();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            // Reads the computed read-only fields; unlike cancel there is no Close, as setting
            // DialogResult closes a modal dialog.
            this.TotalAmount = Convert.ToDecimal(txtTotal.EditValue);
            this.TaxAmount = Convert.ToDecimal(txtDiscountTax.EditValue);
            this.ProductAmount = Convert.ToDecimal(txtDiscountAmount.EditValue);
            this.DialogResult = DialogResult.OK;
        }

        public decimal ProductAmount { get; set; }
        public decimal TaxAmount { get; set; }
        public decimal TotalAmount { get; set; }

        private void txtAmount_Validated(object sender, EventArgs e)
        {
        }

        private void txtAmount_EditValueChanged(object sender, EventArgs e)
        {
            decimal total = 0.0M;
            // The setting is added to 1 to form a divisor: 0.08 gives 1.08, so an amount of 108
            // splits into 100.00 and 8.00.
            decimal taxPerc = Convert.ToDecimal(_was.settings.system.getSettingAsString(SettingKeys.skTaxPercentage)) + 1.00M;

            total = Convert.ToDecimal(txtAmount.EditValue);

            txtDiscountAmount.EditValue = Math.Round((total / taxPerc), 2);
            txtDiscountTax.EditValue = Math.Round((total - ((total / taxPerc))), 2);
            // Sums the unrounded parts, so this gives back the entered amount rather than the
            // rounded fields' sum.
            txtTotal.EditValue = Convert.ToDecimal(total / taxPerc) + Convert.ToDecimal(total - ((total / taxPerc)));            
        }
    }
}
