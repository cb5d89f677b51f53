/*
 * Dialog that fills its editors from a given phone's type, number and extension, and on OK writes
 * them back into a phone object in the caller's unit of work. When no phone is passed, it creates
 * a new vendor phone in that unit of work and adds it to the vendor's phone list. The form itself
 * never commits the unit of work.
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
    /// Edits a vendor's phone number (type, number, extension) in the caller's unit of work. With
    /// no phone given, OK adds a new one to the vendor; Cancel changes nothing.
    /// </summary>
    public partial class PhoneNumberEditForm : BaseForm
    {
        private readonly UnitOfWork _uow;
        private readonly PhoneNumber _phone;
        private readonly AppSession _was;
        private readonly ProductVendor _vendor;

        public PhoneNumberEditForm(UnitOfWork uow, PhoneNumber phone, AppSession was, ProductVendor vendor)
        {
            _uow = uow;
            _phone = phone;
            _was = was;
            _vendor = vendor;
            InitializeComponent();
            // Types are queried from the same unit of work and sorted by description, the member
            // the lookup displays.
            lkPhoneType.Properties.DataSource = _uow.Query<PhoneType>().OrderBy(t => t.description).ToList();
            if (_phone != null)
            {
                lkPhoneType.EditValue = _phone.phoneType;
                txtNumber.Text = _phone.number;
                txtExt.Text = _phone.ext;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Only the number is required; type and extension may be left empty.
            if (string.IsNullOrWhiteSpace(txtNumber.Text))
            {
                DevExpress.XtraEditors.XtraMessageBox.Show("Enter the number.", Text);
                return;
            }
            var phone = _phone;
            if (phone == null)
            {
                var vendorPhone = new ProductVendorPhoneNumber(_uow);
                _vendor.phoneNumbers.Add(vendorPhone);
                phone = vendorPhone;
            }
            // With no type chosen, the cast yields null and the phone is left without a type.
            phone.phoneType = lkPhoneType.EditValue as PhoneType;
            phone.number = txtNumber.Text;
            phone.ext = txtExt.Text;
            // Setting DialogResult closes the modal dialog; the early return above leaves it open
            // for correction.
            DialogResult = DialogResult.OK;
        }
    }
}
