/*
 * Form that shows an invoice's number and its total in currency format. The session constructor
 * opens a unit of work that lives as long as the form. LoadInvoice reads the invoice through that
 * unit of work, fills the two text boxes and then enables the generate button.
 */
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.JSMS.Business.Services.Store;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    public partial class GenerateVoucherForm : Form
    {

        private Invoice _invoice;
        private UnitOfWork _uow;
        private IAppSession _appSession;
        private ILocalizationHelper _localizationHelper;

        /// <summary>
        /// This constructor sets no session and no unit of work, and LoadInvoice queries through
        /// the unit of work.
        /// </summary>
        public GenerateVoucherForm(ILocalizationHelper localizationHelper)
        {
            _localizationHelper = localizationHelper;
            InitializeComponent();
            
        }

      

        public GenerateVoucherForm(IAppSession appSession, ILocalizationHelper localizationHelper)
        {
            _appSession = appSession;
            _localizationHelper = localizationHelper;
            _uow = _appSession.BeginUnitOfWork();
            // The unit of work is disposed together with the form, so invoices loaded through it
            // share the form's lifetime.
            Disposed += (sender, e) => _uow.Dispose();

            InitializeComponent();
            
        }

        public void LoadInvoice(int id)
        {
            // First throws when no invoice has the given id, which leaves the text boxes and the
            // button as they were.
            _invoice = new XPQuery<Invoice>(_uow)
                       .Where(i => i.id == id)
                       .First();


            txtInvoiceNumber.Text = _invoice.invoiceNumber;
            // The total uses the currency format string that the localization helper supplies.
            txtInvoiceTotal.Text = _invoice.total.ToString(_localizationHelper.CurrencyFormatString());

            sbGenerateVoucher.Enabled = true;


        }

    }
}
