/*
 * Loads the lookup lists from the caller's unit of work and shows the address's current values in
 * the editors. On OK it copies the editor values back onto that same address object. The form
 * never commits, so saving is left to whoever owns the unit of work.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application
{
    /// <summary>
    /// Edits an address of a customer or vendor in the caller's unit of work: street lines, city,
    /// state, zip, country and phone, and for a customer address its type and description. OK
    /// writes the values into the address; Cancel leaves it as it was.
    /// </summary>
    public partial class AddressDetailEditForm : BaseForm
    {
        private readonly UnitOfWork _uow;
        private readonly Address _address;
        private readonly AppSession _was;

        public AddressDetailEditForm(UnitOfWork uow, Address address, AppSession was)
        {
            _uow = uow;
            _address = address;
            _was = was;
            InitializeComponent();
            // The lookups are loaded from the same unit of work as the address, so the address's
            // city, state and country references can match the list items when set as EditValue.
            lkCity.Properties.DataSource = _uow.Query<City>().OrderBy(c => c.name).ToList();
            lkState.Properties.DataSource = _uow.Query<State>().OrderBy(s => s.name).ToList();
            lkCountry.Properties.DataSource = _uow.Query<Country>().OrderBy(c => c.name).ToList();
            lkAddressType.Properties.DataSource = _uow.Query<AddressType>().OrderBy(t => t.description).ToList();
            // Only a CustomerAddress has a type and a description, so those editors are hidden for
            // any other kind of address.
            var customerAddress = _address as CustomerAddress;
            lblAddressType.Visible = lkAddressType.Visible = customerAddress != null;
            lblDescription.Visible = txtDescription.Visible = customerAddress != null;

            txtAddress1.Text = _address.address1;
            txtAddress2.Text = _address.address2;
            txtAddress3.Text = _address.address3;
            lkCity.EditValue = _address.city;
            lkState.EditValue = _address.state;
            lkCountry.EditValue = _address.country;
            txtZip.Text = _address.zipCode;
            txtPhone.Text = _address.phoneNumber;
            if (customerAddress != null)
            {
                lkAddressType.EditValue = customerAddress.addressType;
                txtDescription.Text = customerAddress.addressDescription;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only first line keeps the dialog open with DialogResult unset,
            // and nothing is written to the address.
            if (string.IsNullOrWhiteSpace(txtAddress1.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Enter the address.", Text);
                return;
            }
            _address.address1 = txtAddress1.Text;
            _address.address2 = txtAddress2.Text;
            _address.address3 = txtAddress3.Text;
            // The 'as' cast turns an empty lookup into null, which clears that reference on the
            // address.
            _address.city = lkCity.EditValue as City;
            _address.state = lkState.EditValue as State;
            _address.country = lkCountry.EditValue as Country;
            _address.zipCode = txtZip.Text;
            _address.phoneNumber = txtPhone.Text;
            if (_address is CustomerAddress customerAddress)
            {
                customerAddress.addressType = lkAddressType.EditValue as AddressType;
                customerAddress.addressDescription = txtDescription.Text;
            }
            // Setting DialogResult closes the modal dialog. Cancel needs no handler because the
            // designer gives its button DialogResult.Cancel.
            DialogResult = DialogResult.OK;
        }
    }
}
