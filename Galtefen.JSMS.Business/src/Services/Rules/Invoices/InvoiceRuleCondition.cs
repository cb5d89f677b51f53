using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using Newtonsoft.Json;

namespace Galtefen.JSMS.Business.Services.Rules.Invoices
{
    /// <summary>
    /// One condition of an invoice rule: its type (an InvoiceRuleConditionTypeDefinition Id), its
    /// place among the rule's conditions, and its parameters stored as JSON. Table
    /// InvoiceRuleCondition (migration 2019-03-20).
    /// </summary>
    [Persistent("InvoiceRuleCondition")]
    public class InvoiceRuleCondition : BaseDO
    {
        public InvoiceRuleCondition(Session session) : base(session) { }

        private InvoiceRule _invoiceRule;
        [Persistent("invoiceRuleId"), Association("InvoiceRuleConditions")]
        public InvoiceRule InvoiceRule
        {
            get => _invoiceRule;
            set => SetPropertyValue(nameof(InvoiceRule), ref _invoiceRule, value);
        }

        private int _sequence;
        [Persistent("sequence")]
        public int Sequence
        {
            get => _sequence;
            set => SetPropertyValue(nameof(Sequence), ref _sequence, value);
        }

        private int _conditionTypeId;
        [Persistent("conditionTypeId")]
        public int ConditionTypeId
        {
            get => _conditionTypeId;
            set => SetPropertyValue(nameof(ConditionTypeId), ref _conditionTypeId, value);
        }

        private string _parameters;
        [Persistent("parameters"), Size(2000)]
        public string Parameters
        {
            get => _parameters;
            set => SetPropertyValue(nameof(Parameters), ref _parameters, value);
        }

        /// <summary>
        /// The stored parameters as the condition type's parameter class; null when there are none,
        /// or the type is unknown or takes no parameters.
        /// </summary>
        public IInvoiceRuleConditionParameters GetParametersObject()
        {
            var parameterType = InvoiceRuleConditionTypeDefinition.GetTypeWithId(ConditionTypeId)?.ParameterType;
            if (parameterType == null || string.IsNullOrEmpty(Parameters))
                return null;
            return (IInvoiceRuleConditionParameters)JsonConvert.DeserializeObject(Parameters, parameterType);
        }

        public void SetParametersObject(IInvoiceRuleConditionParameters parameters)
        {
            Parameters = parameters == null ? null : JsonConvert.SerializeObject(parameters);
        }
    }
}
