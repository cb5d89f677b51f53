using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.CreditCardProcessing.GiftCardService;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.GiftCertificates;

/// <summary>
/// Sells a gift card on the sale: the card's provider (the gift card types the store has turned
/// on), its number and the amount loaded. Add puts the card on the invoice (Invoice.AddGiftCardCredit,
/// which checks the card with its provider); the dialog stays open with the reason when the card
/// is refused.
/// </summary>
public partial class GiftCertificateNavigationForm : BaseForm
{
    private readonly Invoice _invoice;

    public GiftCertificateNavigationForm(Invoice invoice)
    {
        _invoice = invoice;
        InitializeComponent();
        var types = ServiceLocator.Resolve<IGiftCardServiceFactory>().GetAvailableGiftCardTypes();
        cbCardType.Properties.DataSource = types;
        cbCardType.EditValue = types.FirstOrDefault()?.ServiceType;
    }

    public static DialogResult ShowView(Invoice invoice, IWin32Window owner)
    {
        using (var form = new GiftCertificateNavigationForm(invoice))
        {
            return form.ShowDialog(owner);
        }
    }

    private void sbAdd_Click(object sender, EventArgs e)
    {
        var number = (txtNumber.Text ?? "").Trim();
        if (cbCardType.EditValue == null || number.Length == 0 || seAmount.Value <= 0)
        {
            XtraMessageBox.Show(this, "Choose the card type and enter its number and amount.", Text);
            return;
        }
        try
        {
            _invoice.AddGiftCardCredit((Module.GiftCardServices)cbCardType.EditValue, number, seAmount.Value);
        }
        catch (InvalidOperationException ex)
        {
            XtraMessageBox.Show(this, ex.Message, Text);
            return;
        }
        DialogResult = DialogResult.OK;
    }
}
