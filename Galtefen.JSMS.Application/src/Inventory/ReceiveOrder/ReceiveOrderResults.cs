namespace Galtefen.JSMS.Application.Inventory.ReceiveOrder
{
    /// <summary>What ReceiveOrderFormViewModel.IsInvoiceNumberValid finds wrong with the vendor invoice number.</summary>
    public enum ReceiveOrderInvoiceNumberValidationResult
    {
        Passed,
        InvoiceNumberIsRequired,
        InvoiceNumberFormatInvalid,
        InvoiceNumberMustBeUnique
    }

    /// <summary>Whether the received order can be saved.</summary>
    public enum CanSaveResult
    {
        Passed,
        InvoiceNumberHasErrors
    }

    /// <summary>Whether the received order can be posted.</summary>
    public enum CanPostResult
    {
        Passed,
        InvoiceNumberHasErrors
    }
}
