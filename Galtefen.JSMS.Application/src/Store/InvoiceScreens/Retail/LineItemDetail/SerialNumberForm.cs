/*
 * Picks the serial number for one serialized invoice line. The list offers the product's unsold
 * numbers plus the line's current one. Picking from the list copies the number into the text box,
 * and OK reads only the text box. An empty entry clears the line's serial. An unknown number
 * becomes a new serial added to the product in the line's session. A number already sold is
 * refused unless it is the line's own.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Store;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail
{
    /// <summary>
    /// The serial number of a serialized product's invoice line: one of the product's unsold serial
    /// numbers, or a new number typed in (added to the product). OK sets it on the line.
    /// </summary>
    public partial class SerialNumberForm : BaseForm
    {
        private readonly InvoiceDetailManager _idm;

        public SerialNumberForm(InvoiceDetailManager idm)
        {
            _idm = idm;
            InitializeComponent();
            var detail = idm.invoiceDetail;
            Text = "Serial Number - " + detail.description;
            var current = detail.productSerialNumber;
            // The current serial is kept even when hasSold is set, so a line that already holds a
            // sold number still finds it in the list.
            var numbers = detail.product.productSerialNumbers.Where(s => !s.hasSold || s == current).Select(s => s.number).ToList();
            lbSerials.Items.AddRange(numbers.Cast<object>().ToArray());
            txtSerial.Text = current?.number ?? "";
            if (current != null)
            {
                lbSerials.SelectedItem = current.number;
            }
        }

        public static DialogResult showSerialDetails(IWin32Window owner, InvoiceDetailManager idm)
        {
            using (var form = new SerialNumberForm(idm))
            {
                return form.ShowDialog(owner);
            }
        }

        private void lbSerials_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lbSerials.SelectedItem != null)
            {
                // Copying runs one way only: typing does not change the list selection.
                txtSerial.Text = (string)lbSerials.SelectedItem;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The text is trimmed, and the lookup below then matches it with exact, case-sensitive
            // string equality.
            var number = txtSerial.Text.Trim();
            var detail = _idm.invoiceDetail;
            if (number.Length == 0)
            {
                detail.productSerialNumber = null;
            }
            else
            {
                var product = detail.product;
                var serial = product.productSerialNumbers.FirstOrDefault(s => s.number == number);
                if (serial == null)
                {
                    // The new serial is attached to both the product's collection and the line.
                    // Nothing here marks it as sold.
                    serial = new ProductSerialNumber(detail.Session) { product = product, number = number };
                    product.productSerialNumbers.Add(serial);
                }
                else if (serial.hasSold && serial != detail.productSerialNumber)
                {
                    DevExpress.XtraEditors.XtraMessageBox.Show(this, "This serial number has already been sold.", Text);
                    return;
                }
                detail.productSerialNumber = serial;
            }
            // Reached only on success; the early return above leaves the dialog open.
            DialogResult = DialogResult.OK;
        }
    }
}
