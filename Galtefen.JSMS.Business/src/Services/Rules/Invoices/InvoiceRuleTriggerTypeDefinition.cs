using System.Collections.Generic;

namespace Galtefen.JSMS.Business.Services.Rules.Invoices
{
    /// <summary>
    /// An event that runs the invoice rules that name it (InvoiceRule.TriggerTypeId). No trigger
    /// type stands in this code base, so Definitions is empty.
    /// </summary>
    public class InvoiceRuleTriggerTypeDefinition
    {
        public int Id { get; set; }
        public string Name { get; set; }

        public static IEnumerable<InvoiceRuleTriggerTypeDefinition> Definitions { get; } = new List<InvoiceRuleTriggerTypeDefinition>();
    }
}
