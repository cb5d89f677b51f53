using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Services.Rules.Invoices
{
    /// <summary>
    /// A rule run against an invoice when its trigger fires: it holds its conditions in sequence.
    /// Table InvoiceRule (migrations 2019-03-20 and 2019-05-04; dropped again on 2019-09-13).
    /// </summary>
    [Persistent("InvoiceRule")]
    public class InvoiceRule : BaseBOWithGid
    {
        public InvoiceRule(Session session) : base(session) { }

        private string _name;
        [Persistent("name"), Size(600)]
        public string Name
        {
            get => _name;
            set => SetPropertyValue(nameof(Name), ref _name, value);
        }

        private string _code;
        [Persistent("code"), Size(300)]
        public string Code
        {
            get => _code;
            set => SetPropertyValue(nameof(Code), ref _code, value);
        }

        private bool _isActive;
        [Persistent("isActive")]
        public bool IsActive
        {
            get => _isActive;
            set => SetPropertyValue(nameof(IsActive), ref _isActive, value);
        }

        /// <summary>
        /// The Id of one of InvoiceRuleTriggerTypeDefinition.Definitions.
        /// </summary>
        private int _triggerTypeId;
        [Persistent("triggerTypeId")]
        public int TriggerTypeId
        {
            get => _triggerTypeId;
            set => SetPropertyValue(nameof(TriggerTypeId), ref _triggerTypeId, value);
        }

        [Association("InvoiceRuleConditions")]
        public XPCollection<InvoiceRuleCondition> Conditions => GetCollection<InvoiceRuleCondition>(nameof(Conditions));
    }
}
