/*
 * Declares two ways to get an invoice's control code data: from the invoice alone, or with the
 * authorization number, key, optional limit date and nitEmisor supplied by the caller.
 */
using ImpuestosBolivianos;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using System;

namespace Galtefen.JSMS.Business.Services.ControlCodeGenerator
{
    /// <summary>
    /// Computes the control code of an invoice (Bolivia).
    /// </summary>
    public interface IControlCodeGeneratorService
    {
        ControlCodeData GetControlCodeDataForInvoice(Invoice invoice);
        ControlCodeData GetControlCodeDataForInvoice(Invoice invoice, long authorizationNumber, string key, DateTime? limitDate, string nitEmisor);
    }
}
