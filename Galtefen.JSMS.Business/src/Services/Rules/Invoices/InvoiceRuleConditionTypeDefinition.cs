using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Rules.Invoices
{
    /// <summary>
    /// A kind of invoice rule condition (InvoiceRuleCondition.ConditionTypeId) and the class of its
    /// parameters (an IInvoiceRuleConditionParameters with a parameterless constructor), or null
    /// when it takes none. No condition type stands in this code base, so Conditions is empty.
    /// </summary>
    public class InvoiceRuleConditionTypeDefinition
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public Type ParameterType { get; set; }

        public static IEnumerable<InvoiceRuleConditionTypeDefinition> Conditions { get; } = new List<InvoiceRuleConditionTypeDefinition>();

        public static InvoiceRuleConditionTypeDefinition GetTypeWithId(int id) => Conditions.FirstOrDefault(c => c.Id == id);
    }
}
