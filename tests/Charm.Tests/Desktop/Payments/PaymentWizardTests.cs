using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Charm.Tests.Business;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.DataAccess.Repositories;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;
using Xunit;

namespace Charm.Tests.Desktop.Payments
{
    /// <summary>
    /// The payments wizard's cash job through its steps' view models, as PaymentWizard joins them
    /// (the wizard itself is a form): the type step writes amount and type onto the validator's
    /// request, the cash step the cash received and change, and the processing service posts it.
    /// And the receipt's print or e-mail form that the sale offers once it is paid.
    /// </summary>
    [Collection("Business")]
    public class PaymentWizardTests
    {
        /// <summary>What the steps read from the wizard: the invoice and the request being built.</summary>
        private class Wizard : IPaymentWizard
        {
            public IInvoice Invoice { get; set; }
            public InvoicePaymentProcessRequestDto Request { get; set; }
        }

        private readonly BusinessFixture _fixture;

        public PaymentWizardTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        /// <summary>A committed sale of one untaxed 38.50 product, and the store's cash tender.</summary>
        private int NewSale()
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                if (!uow.Query<ProductLocationDefault>().Any(d => d.type == DefaultLocationType.Invoice))
                    new ProductLocationDefault(uow) { location = new ProductLocation(uow) { description = "Floor" }, type = DefaultLocationType.Invoice };
                if (!uow.Query<TenderType>().Any(t => t.SystemPaymentType == Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.cash))
                    new TenderType(uow) { Title = "Cash", Code = "CASH", SystemPaymentType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.cash, Active = true };
                var product = new Product(uow) { styleNumber = "SCARF", title = "Scarf", price = 38.50m, cost = 10m, Taxable = false };
                uow.CommitChanges();

                var im = new InvoiceManager(Session);
                im.createNew();
                im.invoice.AddSale(im.getProdById(product.id));
                im.updateTotals();
                im.commitChanges();
                return im.invoice.id;
            }
        }

        [Fact]
        public async Task ASaleIsPaidInCashWithItsChangeAndLeftWithNoBalance()
        {
            var invoiceId = NewSale();
            var culture = ServiceLocator.Resolve<ICharmCultureInfo>();
            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = uow.GetObjectByKey<Invoice>(invoiceId);
                var validator = ServiceLocator.Resolve<InvoicePaymentRequestValidator>();
                validator.BeginPaymentSelection(invoice);
                var wizard = new Wizard { Invoice = invoice, Request = validator.Request };

                var selection = new PaymentTypeSelectionViewModel(wizard, validator, ServiceLocator.Resolve<ISettingsCoordinator>(),
                    ServiceLocator.Resolve<ICurrencyExchangeRatesRepository>(), culture);
                Assert.Equal(38.50m, selection.PaymentAmount);
                // more than the balance is refused before any type is taken
                selection.PaymentAmount = 40m;
                Assert.False(selection.PaymentSelectionTypeCashEnabled);
                Assert.False(await selection.SelectionTypeChosen(PaymentSelectionType.Cash, () => true, errors => true));
                selection.PaymentAmount = 38.50m;
                Assert.True(await selection.SelectionTypeChosen(PaymentSelectionType.Cash, () => false, errors => false));
                Assert.Equal(InvoicePayment.InvoicePaymentMethodType.cash, wizard.Request.MethodType);
                Assert.Equal(RequestTypeEnum.Capture, wizard.Request.RequestType);

                var cash = new CashPaymentNewViewModel(wizard, ServiceLocator.Resolve<ISystemSettingsManager>(),
                    ServiceLocator.Resolve<ITenderTypeService>(), Session, ServiceLocator.Resolve<ICashDrawerRepository>(), culture);
                cash.CashReceived = 30m;
                Assert.False(cash.CanAccept);
                cash.CashReceived = 50m;
                Assert.True(cash.CanAccept);
                Assert.Equal(11.50m, cash.ChangeDue);
                Assert.True(cash.Accept(null));

                ServiceLocator.Resolve<IInvoicePaymentRequestProcessingService>().ProcessRequest(wizard.Request);
                Assert.True(wizard.Request.Success, wizard.Request.ErrorMessage);
            }

            using (var uow = Session.BeginUnitOfWork())
            {
                var payment = uow.Query<InvoicePayment>().Single(p => p.Invoice.id == invoiceId);
                Assert.True(payment.posted);
                Assert.Equal(InvoicePayment.InvoicePaymentMethodType.cash, payment.method);
                Assert.Equal(38.50m, payment.amount);
                Assert.Equal(50m, payment.cpAmountTendered);
                Assert.Equal(11.50m, payment.cpChangeDue);
                Assert.Equal(0m, uow.GetObjectByKey<Invoice>(invoiceId).balance);
            }
        }

        /// <summary>
        /// The terminal chosen first (none free), then a gift card: the gift card is sent without a terminal.
        /// </summary>
        [Fact]
        public async Task ATypeChosenAfterTheTerminalIsSentWithoutATerminal()
        {
            var invoiceId = NewSale();
            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = uow.GetObjectByKey<Invoice>(invoiceId);
                var validator = ServiceLocator.Resolve<InvoicePaymentRequestValidator>();
                validator.BeginPaymentSelection(invoice);
                var wizard = new Wizard { Invoice = invoice, Request = validator.Request };
                var selection = new PaymentTypeSelectionViewModel(wizard, validator, ServiceLocator.Resolve<ISettingsCoordinator>(),
                    ServiceLocator.Resolve<ICurrencyExchangeRatesRepository>(), ServiceLocator.Resolve<ICharmCultureInfo>());

                Assert.True(await selection.SelectionTypeChosen(PaymentSelectionType.SaleTerminal, () => false, errors => false));
                Assert.NotNull(validator.ValidateReadyToBeSent());
                Assert.True(await selection.SelectionTypeChosen(PaymentSelectionType.GiftCard, () => false, errors => false));
                Assert.Null(validator.ValidateReadyToBeSent());
            }
        }

        /// <summary>
        /// Cash in a foreign currency whose rate has more than two decimals: the change is shown in the local
        /// currency at the request's own rate, not at the rate as rounded for display.
        /// </summary>
        [Fact]
        public void ForeignCashChangeIsConvertedAtTheUnroundedRate()
        {
            var invoiceId = NewSale();
            var culture = ServiceLocator.Resolve<ICharmCultureInfo>();
            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = uow.GetObjectByKey<Invoice>(invoiceId);
                var validator = ServiceLocator.Resolve<InvoicePaymentRequestValidator>();
                validator.BeginPaymentSelection(invoice);
                var wizard = new Wizard { Invoice = invoice, Request = validator.Request };
                wizard.Request.RequestType = RequestTypeEnum.Capture;
                wizard.Request.ForeignCurrency = true;
                wizard.Request.ForeignCurrencyCode = "EUR";
                wizard.Request.ForeignCurrencyExchangeRate = 17.4567m;
                wizard.Request.ForeignCurrencyAmount = 2m;

                var cash = new CashPaymentNewViewModel(wizard, ServiceLocator.Resolve<ISystemSettingsManager>(),
                    ServiceLocator.Resolve<ITenderTypeService>(), Session, ServiceLocator.Resolve<ICashDrawerRepository>(), culture);
                cash.CashReceived = 4m;

                Assert.Equal(2m, cash.ChangeDue);
                Assert.Equal("$" + (17.4567m * 2m), cash.ChangeDueOriginal);
            }
        }

        /// <summary>
        /// A card paid in instalments whose plan carries a finance fee, as the processor sets the payment from the
        /// request: the fee becomes a line of the plan's fee product, sold from the invoice's default location like
        /// any product line, so the line and the invoice pass the location checks of posting.
        /// </summary>
        [Fact]
        public void AnInstalmentPlanWithAFeeAddsTheFeeLineAtTheInvoiceLocation()
        {
            var invoiceId = NewSale();
            using (var uow = Session.BeginUnitOfWork())
            {
                var cards = new TenderType(uow) { Title = "Credit Card", SystemPaymentType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.CreditCard, Active = true };
                var visa = new TenderType(uow) { Title = "Visa", Parent = cards, CardType = Galtefen.Charm.Objects.Global.CreditCardType.Visa, Active = true };
                var fee = new Product(uow) { styleNumber = "FIN-FEE", title = "Finance fee", price = 0m, Taxable = true };
                var plan = new TenderType(uow) { Title = "Visa 3 months", Parent = visa, InstallmentMonths = 3, FinanceCoefficient = 1.05m, FinanceFeeProduct = fee, Active = true };

                var invoice = uow.GetObjectByKey<Invoice>(invoiceId);
                var payment = invoice.AddPayment();
                payment.TenderType = plan;
                payment.method = InvoicePayment.InvoicePaymentMethodType.creditCard;
                payment.SetPaymentAmountAndFeesFrom(invoice.balance);

                Assert.True(payment.HasFee);
                Assert.Equal(3, payment.NumInstallmentMonths);
                var feeLine = invoice.details.Single(d => d.RefFeeInvoicePayment == payment);
                Assert.Equal("FIN-FEE", feeLine.product.styleNumber);
                var saleLocation = uow.Query<ProductLocationDefault>().First(d => d.type == DefaultLocationType.Invoice).location;
                Assert.Equal(saleLocation, feeLine.location);
                Assert.True(feeLine.validate());
            }
        }

        /// <summary>
        /// E-mail clicked on the receipt form of a sale with no customer, so with no address typed: the form
        /// says why nothing was sent.
        /// </summary>
        [Fact]
        public void EMailingAReceiptToNoAddressSaysItCouldNotBeSent()
        {
            Session.settings.system.setSetting("system.receipt.email.from", "receipts@store.test");
            using (var uow = Session.BeginUnitOfWork())
            {
                if (!uow.Query<ReceiptReportTemplate>().Any(t => t.receiptType == ReceiptReportType.StoreReceipt))
                {
                    var layout = new ReportTemplate(uow) { name = "Store receipt", report = new byte[0] };
                    new ReceiptReportTemplate(uow) { rpt = layout, receiptType = ReceiptReportType.StoreReceipt };
                    uow.CommitChanges();
                }
            }
            var invoiceId = NewSale();
            string shown;
            using (var uow = Session.BeginUnitOfWork())
            using (var form = new ReceiptPrintEmail(Session, new InvoiceTransaction(uow) { invoice = uow.GetObjectByKey<Invoice>(invoiceId) }))
            {
                form.Show();
                shown = ModalBoxes.Answer(form, DialogResult.Cancel, () => ((SimpleButton)form.Controls.Find("sbEmailReceipt", true).Single()).PerformClick()).LastOrDefault();
                form.Close();
            }
            Assert.Equal("Cannot Send Email", shown);
        }
    }
}
