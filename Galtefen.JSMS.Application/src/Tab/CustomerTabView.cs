/*
 * Customer tab that searches the customer list and opens customers in modal CustomerDetailView
 * windows. The session-taking constructor wires the list to the quick-look panel and the
 * double-click handler, and it enables New Customer from the session's create right. Opening an
 * existing customer and creating a new one both reload the list once the detail window has closed,
 * so the list shows any edits.
 */
using System;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Customer.DetailView;
using Galtefen.JSMS.Application.Lists;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Tab
{
    /// <summary>
    /// The customers tab of the main window: find customers by name, e-mail, company or client id,
    /// see the selected one in the quick look, open it (double-click or Open) in the customer
    /// detail screen, or create a new one there.
    /// </summary>
    public partial class CustomerTabView : BaseTabControlView
    {
        private readonly AppSession was;

        /// <summary>
        /// Sets the page caption and image before the controls are built.
        /// </summary>
        public CustomerTabView()
        {
            title = Resources.CustomerTabView_CustomerTabView__Customers;
            tabImage = Resources.Customers_32;
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the designer controls exist before
        /// they are wired here.
        /// </summary>
        public CustomerTabView(IAppSession was) : this()
        {
            this.was = was as AppSession;
            customerListView1.was = this.was;
            customerListView1.manageDetailView(customerQuickLookView1);
            // An item that is not a Customer becomes null and is ignored by openCustomer.
            customerListView1.ListViewItemDoubleClicked += (sender, item) => openCustomer(item as Business.Model.Customer);
            btnNewCustomer.Enabled = this.was.secCheck(SecDefs.JSMS_CUSTOMER_GROUP_DETAILS_CREATE);
        }

        private void openCustomer(Business.Model.Customer customer)
        {
            // Reached from Open with nothing selected, or from a non-customer item.
            if (customer == null)
            {
                return;
            }
            // The using block disposes the detail window once its modal loop ends.
            using (var detail = new CustomerDetailView(was))
            {
                detail.loadCustomer(customer.id);
                detail.ShowDialog(this);
            }
            customerListView1.refreshData();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            customerListView1.search(txtSearch.Text);
        }

        private void txtSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same search as the Search button.
            if (e.KeyCode == Keys.Return)
            {
                customerListView1.search(txtSearch.Text);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            openCustomer(customerListView1.selectedItem as Business.Model.Customer);
        }

        private void btnNewCustomer_Click(object sender, EventArgs e)
        {
            using (var detail = new CustomerDetailView(was))
            {
                detail.createNew();
                // Next and Back are hidden because a new customer has no neighbours in the list to
                // step to.
                detail.HideNextAndBack();
                detail.ShowDialog(this);
            }
            // Reloads the list so a customer saved in the dialog appears.
            customerListView1.refreshData();
        }
    }
}
