using System;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application
{
    using CustomerModel = Galtefen.JSMS.Business.Model.Customer;

    /// <summary>
    /// The customer selector of the sale screens: customers found by name, company, e-mail, phone or
    /// client id; the chosen customer's id is handed back (0 when none was chosen). Where allowed, a
    /// new customer can be created from here (the customer detail screen) and then chosen.
    /// </summary>
    public partial class CustomerSearch : BaseForm
    {
        private readonly AppSession _session;

        public CustomerSearch(AppSession session, bool allowNew)
        {
            _session = session;
            InitializeComponent();
            sbNew.Visible = allowNew;
        }

        public int SelectedCustomerId { get; private set; }

        public static int showSelector(AppSession session, IWin32Window owner, bool allowNew)
        {
            using (var form = new CustomerSearch(session, allowNew))
            {
                form.ShowDialog(owner);
                return form.SelectedCustomerId;
            }
        }

        private void sbSearch_Click(object sender, EventArgs e)
        {
            var text = (txtSearch.Text ?? "").Trim();
            gcCustomers.DataSource = _session.BeginUnitOfWork().Query<CustomerModel>()
                .Where(c => c.firstName.Contains(text) || c.lastName.Contains(text) || c.company.Contains(text) || c.email.Contains(text) || c.ClientId.Contains(text)
                    || c.phoneNumbers.Any(p => p.number.Contains(text)))
                .OrderBy(c => c.lastName).ThenBy(c => c.firstName).Take(500).ToList();
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                sbSearch_Click(sender, e);
                e.Handled = true;
            }
        }

        private void sbSelect_Click(object sender, EventArgs e)
        {
            if (gvCustomers.GetFocusedRow() is CustomerModel customer)
            {
                SelectedCustomerId = customer.id;
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Opens the customer detail screen on a new customer; once it is closed the list shows the
        /// customers again, the new one among them, to be chosen.
        /// </summary>
        private void sbNew_Click(object sender, EventArgs e)
        {
            using (var detail = new Customer.DetailView.CustomerDetailView(_session))
            {
                detail.createNew();
                detail.ShowDialog(this);
            }
            sbSearch_Click(sender, e);
        }
    }
}
