using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Charm.Tests.Business;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;
using Xunit;

namespace Charm.Tests.Desktop.Sales
{
    /// <summary>
    /// The sale screen (InvoiceForm) on a new sale: its Pay On Account popup, where a payment on the
    /// customer's store credit is typed and applied.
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
    }
}
