/*
 * Base control for payment views. It exposes the PaymentWizard found two parent levels up, and
 * that wizard's request and validator. Request and Validator throw if the control is not nested
 * that way.
 */
namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments;

using System.ComponentModel;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.DTO;

public partial class BasePaymentView : XtraUserControl
{
    public BasePaymentView()
    {
        InitializeComponent();
    }

    public PaymentWizard pw => this.Parent.Parent as PaymentWizard;

    public InvoicePaymentProcessRequestDto Request => pw.Request;

    public InvoicePaymentRequestValidator Validator => pw.Validator;

    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(BasePaymentView));
        this.SuspendLayout();
        resources.ApplyResources(this, "$this");
        this.Name = "BasePaymentView";
        this.ResumeLayout(false);
    }

}
