using System;
using Galtefen.Charm.Common;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Configuration;

using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    //Interface that helps mock a ef core resultset class for invoices
    public interface IInvoice
    {
        Decimal balance { get; set; }
        Base.ValidationErrors ValidatePaymentAmount(Decimal amountToValidate);
        Invoice.InvoiceType invoiceType { get; set; }
        Customer customer { get; set; }
    }
}
