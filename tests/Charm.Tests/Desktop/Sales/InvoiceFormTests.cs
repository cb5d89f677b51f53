using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Charm.Tests.Business;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;
using Xunit;

namespace Charm.Tests.Desktop.Sales
{
    /// <summary>
    /// The sale screen (InvoiceForm) on a new sale: its Pay On Account popup, where a payment on the
    /// customer's store credit is typed and applied, its Shipping Amount popup, a style number typed into
    /// the product box, and the customer box's phone lines.
    /// </summary>
    [Collection("Business")]
    public class InvoiceFormTests
    {
        private readonly BusinessFixture _fixture;

        public InvoiceFormTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void ApplyingAnEmptyPaymentAmountAsksForAValidAmount()
        {
            string shown;
            using (var form = new InvoiceForm(Session))
            {
                // the new sale as createNew starts it, without showing the screen
                ((InvoiceManager)typeof(InvoiceForm).GetField("_mgr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).createNew();
                ((TextEdit)typeof(InvoiceForm).GetField("txtPaymentAmount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).EditValue = null;
                shown = ModalBoxes.Answer(form, DialogResult.Cancel,
                    () => typeof(InvoiceForm).GetMethod("btnApplyPayment_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null })).LastOrDefault();
            }
            Assert.Equal("Payment Invalid", shown);
        }

        [Fact]
        public void AShippingAmountTypedIntoTheEmptiedBoxIsApplied()
        {
            // applying it recalculates the invoice, which reads the tax rate
            Session.settings.system.setSetting("system.tax.percent", "0.10");
            using (var form = new InvoiceForm(Session))
            {
                var mgr = (InvoiceManager)typeof(InvoiceForm).GetField("_mgr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                mgr.createNew();
                // the text box's value once the 0 was deleted and 5 typed
                ((TextEdit)typeof(InvoiceForm).GetField("txtShippingAmount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).EditValue = "5";
                typeof(InvoiceForm).GetMethod("btnShippingAmountApply_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                Assert.Equal(5m, mgr.invoice.shippingAmount);
            }
        }

        [Fact]
        public void AStyleNumberTypedOnAStoreWithoutTheActiveOnlySettingAddsItsProduct()
        {
            // adding the line recalculates the invoice, which reads the tax rate
            Session.settings.system.setSetting("system.tax.percent", "0.10");
            using (var uow = Session.BeginUnitOfWork())
            {
                new Product(uow) { styleNumber = "TYPED-CAP", title = "Cap", price = 12m, cost = 4m, Taxable = false };
                uow.CommitChanges();
            }
            using (var form = new InvoiceForm(Session))
            {
                var mgr = (InvoiceManager)typeof(InvoiceForm).GetField("_mgr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                mgr.createNew();
                typeof(InvoiceForm).GetMethod("AddProductToInvoice", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(string) }, null).Invoke(form, new object[] { "TYPED-CAP" });
                Assert.Equal("TYPED-CAP", mgr.invoice.details.Single().product.styleNumber);
            }
        }

        [Fact]
        public void ASpanishSaleShowsTheMainPhoneLabelAndLeavesThePhoneTypeAsItIs()
        {
            int customerId;
            using (var uow = Session.BeginUnitOfWork())
            {
                // the main phone type is the one with id 1
                var main = uow.GetObjectByKey<PhoneType>(1) ?? new PhoneType(uow) { description = "Home" };
                var customer = new Customer(uow) { firstName = "Ana", lastName = "Lopez" };
                customer.phoneNumbers.Add(new CustomerPhoneNumber(uow) { number = "555-0101", phoneType = main });
                uow.CommitChanges();
                customerId = customer.id;
            }
            using (var form = new InvoiceForm(Session))
            {
                var mgr = (InvoiceManager)typeof(InvoiceForm).GetField("_mgr", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                mgr.createNew();
                // as LoadSystemSettings leaves it for a Spanish system.language
                typeof(InvoiceForm).GetField("m_Language", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, "es");
                mgr.assignCustomerToInvoice(customerId);
                var phoneType = mgr.invoice.customer.phoneNumbers[0].phoneType;
                var description = phoneType.description;
                typeof(InvoiceForm).GetMethod("UpdateInvoiceCustomerInfo", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, null);
                Assert.Equal("Main Phone:: 555-0101", ((LabelControl)typeof(InvoiceForm).GetField("lbHomePhone", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text);
                Assert.Equal(description, phoneType.description);
            }
        }
    }
}
