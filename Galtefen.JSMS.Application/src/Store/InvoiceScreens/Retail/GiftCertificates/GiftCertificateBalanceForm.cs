using System;
using System.Linq;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.GiftCertificates;

/// <summary>
/// The balance of a gift card: its provider (among the store's gift card types) and number; Check
/// asks the provider for the balance and shows it.
/// </summary>
public partial class GiftCertificateBalanceForm : BaseForm
{
    private readonly IGiftCardServiceFactory _factory;

    public GiftCertificateBalanceForm()
    {
        InitializeComponent();
        _factory = ServiceLocator.Resolve<IGiftCardServiceFactory>();
        var types = _factory.GetAvailableGiftCardTypes();
        cbCardType.Properties.DataSource = types;
        cbCardType.EditValue = types.FirstOrDefault()?.ServiceType;
    }

    private void sbCheck_Click(object sender, EventArgs e)
    {
        var number = (txtNumber.Text ?? "").Trim();
        if (cbCardType.EditValue == null || number.Length == 0) return;
        try
        {
            var balance = _factory.GetService((Module.GiftCardServices)cbCardType.EditValue).GetGiftCardBalance(number);
            lblBalance.Text = balance.HasValue ? string.Format("Balance: {0:n2}", balance.Value) : "No balance found for this card.";
        }
        catch (Exception ex)
        {
            XtraMessageBox.Show(this, ex.Message, Text);
        }
    }
}
