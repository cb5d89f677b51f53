/*
 * Rule-condition parameters that raise change notifications and supply descriptive text.
 */
using System;
using System.ComponentModel;

namespace Galtefen.JSMS.Business.Services.Rules.Invoices
{
    public interface IInvoiceRuleConditionParameters : INotifyPropertyChanged
    {
        String DescriptiveText { get; }
    }
}
