/*
 * Edits one invoice line inside a nested unit of work opened on that line's session. The
 * constructor copies the line's values into the editors and locks the ones the line does not allow
 * to change; only then does it clear the loading flag. After that, each edit goes through
 * editor_EditValueChanged: form2obj writes every editor back onto the nested line and recalculates
 * it, then the price and total are redrawn. OK rejects a zero quantity, writes once more and
 * commits. Closing the form disposes the unit of work whatever the result.
 */
using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors.Controls;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    /// <summary>
    /// The newer line detail screen (setting system.feature.newinvoicedetailscreen): quantity, list
    /// price, discount and comments of one invoice line, each editable only where the line allows
    /// it. The edits go into a nested unit of work; OK recalculates the line and commits them to the
    /// invoice's session, Cancel drops them.
    /// </summary>
    public partial class InvoiceLineItemDetailEditForm : BaseForm
    {
        private readonly NestedUnitOfWork _uow;
        private readonly InvoiceDetail _detail;
        /// <summary>
        /// Stays true until the constructor has filled every editor. Without it, setting those
        /// values would run form2obj and overwrite the line with half-loaded editor values.
        /// </summary>
        private bool _loading = true;

        public InvoiceLineItemDetailEditForm(InvoiceDetail detail)
        {
            _uow = detail.Session.BeginNestedUnitOfWork();
            // The editors work on the nested copy, not on the caller's object. The caller's line
            // sees the edits only after CommitChanges.
            _detail = _uow.GetNestedObject(detail);
            InitializeComponent();
            // Each item stores the enum's int value, which is why form2obj reads EditValue back
            // with Convert.ToInt32.
            foreach (InvoiceDetail.DiscountType type in new[] { InvoiceDetail.DiscountType.None, InvoiceDetail.DiscountType.Percent, InvoiceDetail.DiscountType.Fixed })
            {
                cbDiscountType.Properties.Items.Add(new ImageComboBoxItem(type.ToString(), (int)type));
            }
            Text = _detail.description;
            lblDescription.Text = _detail.description;
            seQty.Value = _detail.qty;
            seListPrice.Value = _detail.listPrice;
            cbDiscountType.EditValue = (int)_detail.discountType;
            // The line holds the discount as a fraction and the editor shows a percentage, e.g.
            // 0.15 is shown as 15.
            sePercent.Value = _detail.discountPercent * 100;
            seAmount.Value = _detail.discountAmount;
            memoComments.EditValue = _detail.comments;
            seQty.Properties.ReadOnly = !_detail.CanEditQty();
            // The list price is editable when either the price or the list price may be edited.
            seListPrice.Properties.ReadOnly = !(_detail.CanEditPrice() || _detail.CanEditListPrice());
            // The discount editors need both the discount permission and price editing.
            bool canDiscount = _detail.canDiscount() && _detail.CanEditPrice();
            cbDiscountType.Properties.ReadOnly = !canDiscount;
            sePercent.Properties.ReadOnly = !canDiscount;
            seAmount.Properties.ReadOnly = !canDiscount;
            ShowTotal();
            _loading = false;
        }

        public static DialogResult ShowForInvoiceDetail(InvoiceDetail detail, IWin32Window owner)
        {
            using (var form = new InvoiceLineItemDetailEditForm(detail))
            {
                return form.ShowDialog(owner);
            }
        }

        /// <summary>Writes the editors onto the nested line and recalculates it.</summary>
        private void form2obj()
        {
            // The quantity is truncated toward zero, e.g. 2.9 becomes 2 and -1.5 becomes -1.
            _detail.qty = Convert.ToInt32(Math.Truncate(seQty.Value));
            _detail.listPrice = seListPrice.Value;
            // An empty discount type combo counts as 0 before it is mapped to a DiscountType.
            _detail.discountType = InvoiceDetail.toDiscountType(Convert.ToInt32(cbDiscountType.EditValue ?? 0));
            // Only the chosen discount kind keeps its value and the other is zeroed. For example,
            // with Fixed chosen and 15 left in the percent editor, the stored percent is 0.
            _detail.discountPercent = _detail.discountType == InvoiceDetail.DiscountType.Percent ? sePercent.Value / 100 : 0;
            _detail.discountAmount = _detail.discountType == InvoiceDetail.DiscountType.Fixed ? seAmount.Value : 0;
            _detail.comments = memoComments.Text;
            // Runs last, so the total is computed from every field set above.
            _detail.CalculateTotal();
        }

        private void ShowTotal()
        {
            lblTotal.Text = string.Format("Price {0:n2}   Total {1:n2}", _detail.price, _detail.total);
        }

        private void editor_EditValueChanged(object sender, EventArgs e)
        {
            if (_loading) return;
            form2obj();
            // Shows the discount amount as the line holds it after CalculateTotal, not as it was
            // typed.
            seAmount.Value = _detail.discountAmount;
            ShowTotal();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Truncates the same way form2obj does, so a quantity of 0.5 is also rejected as zero.
            if (Math.Truncate(seQty.Value) == 0)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Qty Cannot Be 0.", "Invalid Value");
                return;
            }
            form2obj();
            // Moves the nested edits into the invoice's session, which is the parent of this unit
            // of work.
            _uow.CommitChanges();
            DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Runs whether the dialog closed with OK or not, so edits that were never committed
            // are dropped with the unit of work.
            _uow.Dispose();
            base.OnFormClosed(e);
        }
    }
}
