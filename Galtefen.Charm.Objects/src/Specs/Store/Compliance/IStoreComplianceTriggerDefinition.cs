/*
 * Describes a compliance trigger: which amount it applies to, the threshold and whether it is in
 * USD, an optional window of customer history in days, and the action with its summary and HTML
 * detail.
 */
namespace Galtefen.Charm.Objects.Specs.Store.Compliance
{
    public enum TriggerAppliesTo
    {
        PurchaseTotal = 1,
        PurchaseTotalWithTax = 2,
        CashPaymentTotal = 3,
        IndividualItemAmount = 4,
        IndividualItemAmountWithTax = 5
    }

    /// <summary>
    /// The lower-case members hold 1, 2 and 10; Warning and InformationMustResolve only rename 2
    /// and 10.
    /// </summary>
    public enum TriggerActionTypes
    {
        justLog = 1,
        forceComplianceResolveDialog = 2,
        disallowSaleToProceed = 10,

        // The invoice screen's compliance line shows a warning with a Resolve button for Warning and
        // a block with no Resolve button for InformationMustResolve.
        Warning = forceComplianceResolveDialog,
        InformationMustResolve = disallowSaleToProceed
    }

    public interface IStoreComplianceTriggerDefinition : IIdentifiedByGid
    {
        bool Active { get; set; }

        string Code { get; set; }
        string Title { get; set; }

        TriggerAppliesTo TriggerAppliesTo { get; set; }
        decimal TriggerAmount { get; set; }
        bool TriggerAmountIsUSD { get; set; }

        bool IncludeCustomerHistory { get; set; }
        int IncludeCustomerHistoryDays { get; set; }

        TriggerActionTypes ActionType { get; set; }
        string ActionSummaryText { get; set; }
        string ActionDetailHtml { get; set; }
    }
}
