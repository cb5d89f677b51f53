namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments {}
