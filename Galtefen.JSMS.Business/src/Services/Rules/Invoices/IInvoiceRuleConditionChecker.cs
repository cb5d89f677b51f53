/*
 * Defines a check for whether an invoice, identified by id, meets a rule condition, given string
 * parameters.
 */
using Galtefen.Framework.Business;
using System;

namespace Galtefen.JSMS.Business.Services.Rules.Invoices
{
    public interface IInvoiceRuleConditionChecker
    {
        bool InvoiceMeetsCondition(int invoiceId, IAppSession appSession, String parameters);
        object Parameters { get; set; }
    }
}
