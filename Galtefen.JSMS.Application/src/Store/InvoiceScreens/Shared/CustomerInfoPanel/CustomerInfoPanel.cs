/*
 * Builds a fixed-position panel of labels, a notes box and three buttons in code, then fills the
 * labels from an invoice each time UpdateData is called. The panel changes no data itself: the
 * ship-to button only raises ChangeShippingAddress with the panel as sender, and the subscriber
 * does the address change. The customer and account buttons and the notes box get no handlers
 * here. The labels hold copied text, so UpdateData has to run again after the invoice's customer
 * or address changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Shared.CustomerInfoPanel
{
    /// <summary>
    /// The sale screens' customer box: the invoice's customer, contact and shipping address, the
    /// invoice notes, and buttons for the customer's detail, an account payment and a change of
    /// shipping address (raised to the screen, which edits the address).
    /// </summary>
    public class CustomerInfoPanel : XtraUserControl
    {
        public delegate void ChangeShippingAddressHandler(object sender, EventArgs e);

        /// <summary>
        /// Raised only by the ship-to button's click; with no subscriber the click does nothing.
        /// </summary>
        public event ChangeShippingAddressHandler ChangeShippingAddress;

        public LabelControl lblCustomerName;
        public LabelControl lblContact;
        public LabelControl lblShippingAddress;
        public MemoEdit memoNotes;
        public SimpleButton btnCustomerDetail;
        public SimpleButton btnPayAcct;
        public SimpleButton btnChangeShippingAddress;

        public CustomerInfoPanel()
        {
            lblCustomerName = new LabelControl { Name = "lblCustomerName", Location = new Point(6, 6) };
            lblContact = new LabelControl { Name = "lblContact", Location = new Point(6, 26) };
            // Vertical auto-size lets a multi-line address grow the label downward while its width
            // stays 280.
            lblShippingAddress = new LabelControl { Name = "lblShippingAddress", Location = new Point(6, 46), AutoSizeMode = LabelAutoSizeMode.Vertical, Size = new Size(280, 48) };
            memoNotes = new MemoEdit { Name = "memoNotes", Location = new Point(6, 98), Size = new Size(280, 48) };
            btnCustomerDetail = new SimpleButton { Name = "btnCustomerDetail", Text = "Customer", Location = new Point(6, 152) };
            btnPayAcct = new SimpleButton { Name = "btnPayAcct", Text = "Pay Account", Location = new Point(87, 152) };
            btnChangeShippingAddress = new SimpleButton { Name = "btnChangeShippingAddress", Text = "Ship To", Location = new Point(168, 152) };
            // The null-conditional call skips the raise when nothing is subscribed, and
            // EventArgs.Empty is passed instead of the click's own arguments.
            btnChangeShippingAddress.Click += (s, e) => ChangeShippingAddress?.Invoke(this, EventArgs.Empty);
            Controls.AddRange(new Control[] { lblCustomerName, lblContact, lblShippingAddress, memoNotes, btnCustomerDetail, btnPayAcct, btnChangeShippingAddress });
        }

        /// <summary>Shows the invoice's customer and shipping address.</summary>
        public void UpdateData(Invoice invoice)
        {
            // A null invoice is handled like an invoice with no customer, so every label is
            // blanked.
            var customer = invoice?.customer;
            lblCustomerName.Text = customer?.fullName ?? "";
            // Two spaces separate phone and e-mail; Trim drops that gap when one is missing, so a
            // phone with an empty e-mail shows just the phone.
            lblContact.Text = customer == null ? "" : string.Join("  ", customer.maskCellPhone, customer.email).Trim();
            lblShippingAddress.Text = invoice?.shippingAddress?.AddressMultiLine ?? "";
            // Changing the shipping address needs a customer, whose addresses the change dialog
            // lists.
            btnChangeShippingAddress.Enabled = customer != null;
        }
    }
}
