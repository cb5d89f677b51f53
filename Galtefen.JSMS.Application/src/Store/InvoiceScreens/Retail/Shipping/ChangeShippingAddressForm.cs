using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Shipping
{
    /// <summary>
    /// Picks the invoice's shipping address among the customer's addresses, which can be edited or
    /// added to here. The customer lives in the caller's nested unit of work: OK commits it (new or
    /// edited addresses go to the invoice's session) and hands the chosen address in cShipAddress.
    /// </summary>
    public partial class ChangeShippingAddressForm : BaseForm
    {
        private readonly AppSession _was;
        private readonly UnitOfWork _uow;
        private readonly Business.Model.Customer _customer;

        public ChangeShippingAddressForm(AppSession was, UnitOfWork uow, Business.Model.Customer customer, InvoiceShippingAddress currentAddress)
        {
            _was = was;
            _uow = uow;
            _customer = customer;
            InitializeComponent();
            Text = "Shipping Address - " + customer.fullName;
            gcAddresses.DataSource = customer.addresses;
            // The current shipping address is a copy, so the customer address it came from is found
            // by its lines.
            var current = currentAddress == null ? null : customer.addresses.FirstOrDefault(a => a.address1 == currentAddress.address1 && a.zipCode == currentAddress.zipCode);
            var handle = current == null ? 0 : customer.addresses.IndexOf(current);
            if (customer.addresses.Count > 0)
            {
                gvAddresses.FocusedRowHandle = handle;
            }
        }

        /// <summary>The address chosen, set when the dialog closes with OK.</summary>
        public CustomerAddress cShipAddress { get; private set; }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            var address = new CustomerAddress(_uow) { customer = _customer, addressDescription = "Shipping", name = _customer.fullName };
            _customer.addresses.Add(address);
            gcAddresses.RefreshDataSource();
            gvAddresses.FocusedRowHandle = _customer.addresses.IndexOf(address);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            gvAddresses.CloseEditor();
            gvAddresses.UpdateCurrentRow();
            cShipAddress = gvAddresses.GetFocusedRow() as CustomerAddress;
            if (cShipAddress == null)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(this, "Choose an address.", Text);
                return;
            }
            _uow.CommitChanges();
            DialogResult = DialogResult.OK;
        }
    }
}
