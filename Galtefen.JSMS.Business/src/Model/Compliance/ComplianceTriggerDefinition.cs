/*
 * Holds one stored compliance rule for sales: a threshold amount, what that threshold is measured
 * against, an optional window of the customer's past sales, and the action and texts tied to the
 * rule. IsTriggeredBy checks an invoice state against the rule. It stops early when the rule is
 * inactive, converts the threshold by a rate when it is marked as US dollars, and adds up recent
 * history sales when history is included. It then compares the chosen total, or the highest item
 * price, with the threshold and logs each step into a StringBuilder that the result object also
 * holds. DescribeWhyTriggered and GetTriggerReason build the localized reason text. AsCharmObject
 * copies the stored fields into a DTO for replication.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Compliance;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Compliance;
using Galtefen.JSMS.Business.Properties;
using Galtefen.JSMS.Business.Services.Compliance.Model;
using System;
using System.Linq;
using System.Text;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs.Store.Compliance;
using Enum = System.Enum;

namespace Galtefen.JSMS.Business.Model.Compliance
{
    /// <summary>
    /// Persisted through XPO and replicated through two interfaces; both interface members end up
    /// in the same AsCharmObject copy below.
    /// </summary>
    [Persistent]
    public class ComplianceTriggerDefinition : BaseBOWithGid,
        IRepV3RootEntityReplicatedToSlave<StoreComplianceTriggerDefinitionDto>,
        IRepV3EntityReplicatedToSlave
    {
        /// <summary>
        /// XPO creates and loads instances through this session constructor, and the object works
        /// within the session it is given.
        /// </summary>
        public ComplianceTriggerDefinition(Session sess) : base(sess)
        {
        }

        /// <summary>
        /// Maps an action type to its localized resource text for display; a value not listed in
        /// the switch falls to the default branch and returns an empty string.
        /// </summary>
        public static string TriggerActionTypesEnumConverter(TriggerActionTypes t)
        {
            var ret = string.Empty;
            switch (t)
            {
                case TriggerActionTypes.justLog:
                    ret = Properties.Resources.TriggerActionTypesjustLog;
                    break;
                case TriggerActionTypes.forceComplianceResolveDialog:
                    ret = Properties.Resources.TriggerActionTypesforceComplianceResolveDialog;
                    break;
                case TriggerActionTypes.disallowSaleToProceed:
                    ret = Properties.Resources.TriggerActionTypesdisallowSaleToProceed;
                    break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Maps an applies-to value to its localized resource text; there is no default branch, so
        /// an unlisted value keeps the empty string set on the line below.
        /// </summary>
        public static string TriggerAppliesToEnumConverter(TriggerAppliesTo t)
        {
            var ret = string.Empty;
            switch (t)
            {
                case TriggerAppliesTo.PurchaseTotal:
                    ret = Properties.Resources.TriggerAppliesToPurchaseTotal;
                    break;
                case TriggerAppliesTo.PurchaseTotalWithTax:
                    ret = Properties.Resources.TriggerAppliesToPurchaseTotalWithTax;
                    break;
                case TriggerAppliesTo.CashPaymentTotal:
                    ret = Properties.Resources.TriggerAppliesToCashPaymentTotal;
                    break;
                case TriggerAppliesTo.IndividualItemAmount:
                    ret = Properties.Resources.TriggerAppliesToIndividualItemAmount;
                    break;
                case TriggerAppliesTo.IndividualItemAmountWithTax:
                    ret = Properties.Resources.TriggerAppliesToIndividualItemAmountWithTax;
                    break;
            }

            return ret;
        }

        private bool _active;
        public bool Active
        {
            get => _active;
            // SetPropertyValue is used instead of a plain field assignment so XPO sees the change
            // and persists it; every property in this class follows the same pattern.
            set => SetPropertyValue(nameof(Active), ref _active, value);
        }

        private string _code;
        public string Code
        {
            get => _code;
            set => SetPropertyValue(nameof(Code), ref _code, value);
        }

        private string _title;
        public string Title
        {
            get => _title;
            set => SetPropertyValue(nameof(Title), ref _title, value);
        }

        private TriggerAppliesTo _triggerAppliesTo;
        public TriggerAppliesTo TriggerAppliesTo
        {
            get => _triggerAppliesTo;
            set => SetPropertyValue(nameof(TriggerAppliesTo), ref _triggerAppliesTo, value);
        }

        /// <summary>
        /// The threshold a sale must strictly exceed, in local currency unless TriggerAmountIsUSD
        /// is set, in which case IsTriggeredBy multiplies it by the conversion rate first.
        /// </summary>
        private decimal _triggerAmount;
        public decimal TriggerAmount
        {
            get => _triggerAmount;
            set => SetPropertyValue(nameof(TriggerAmount), ref _triggerAmount, value);
        }

        private bool _triggerAmountIsUSD;
        /// <summary>
        /// Specifies if the <see cref="TriggerAmount"/> is tagged as US Dollar
        /// </summary>
        public bool TriggerAmountIsUSD
        {
            get => _triggerAmountIsUSD;
            set => SetPropertyValue(nameof(TriggerAmountIsUSD), ref _triggerAmountIsUSD, value);
        }

        private bool _includeCustomerHistory;
        public bool IncludeCustomerHistory
        {
            get => _includeCustomerHistory;
            set => SetPropertyValue(nameof(IncludeCustomerHistory), ref _includeCustomerHistory, value);
        }

        /// <summary>
        /// Size of the history window in days, read only when IncludeCustomerHistory is true; with
        /// 0 the cutoff is today's date, so only sales fulfilled today are counted.
        /// </summary>
        private int _includeCustomerHistoryDays;
        public int IncludeCustomerHistoryDays
        {
            get => _includeCustomerHistoryDays;
            set => SetPropertyValue(nameof(IncludeCustomerHistoryDays), ref _includeCustomerHistoryDays, value);
        }

        /// <summary>
        /// Stored and replicated but not read by IsTriggeredBy, so acting on a triggered rule is
        /// left to whoever reads the result; TriggerActionTypesEnumConverter turns it into display
        /// text.
        /// </summary>
        private TriggerActionTypes _actionType;
        public TriggerActionTypes ActionType
        {
            get => _actionType;
            set => SetPropertyValue(nameof(ActionType), ref _actionType, value);
        }

        private string _actionSummaryText;
        public string ActionSummaryText
        {
            get => _actionSummaryText;
            set => SetPropertyValue(nameof(ActionSummaryText), ref _actionSummaryText, value);
        }

        private string _actionDetailHtml;
        public string ActionDetailHtml
        {
            get => _actionDetailHtml;
            set => SetPropertyValue(nameof(ActionDetailHtml), ref _actionDetailHtml, value);
        }

        /// <summary>
        /// Used only to choose the tax wording in the reason text; CashPaymentTotal counts as tax
        /// inclusive, while PurchaseTotal, IndividualItemAmount and any other value return false.
        /// </summary>
        private bool IsTaxInclusive()
        {
            switch (this.TriggerAppliesTo)
            {
                case TriggerAppliesTo.PurchaseTotalWithTax:
                case TriggerAppliesTo.CashPaymentTotal:
                case TriggerAppliesTo.IndividualItemAmountWithTax:
                    return true;
                case TriggerAppliesTo.PurchaseTotal:
                default:
                    return false;
            }
        }

        /// <summary>
        /// Fills a resource format string with {0} the measured amount, {1} the tax phrase, {2} the
        /// history days and {3} the stored threshold, with both money values as two-decimal
        /// currency in the current culture (1234.5 becomes $1,234.50 under en-US). {3} is the
        /// unconverted TriggerAmount even when IsTriggeredBy compared against a converted one.
        /// </summary>
        private string GetTriggerReason(string format, decimal amount)
        {
            var purchasationType = amount.ToString("c2");
            var taxInclusion = IsTaxInclusive() ? Properties.Resources.TriggerReasonWithTax : Properties.Resources.TriggerReasonWithoutTax;
            var includeCustomerHistoryDys = IncludeCustomerHistoryDays.ToString();
            var triggerAmount = TriggerAmount.ToString("c2");
            return string.Format(format, purchasationType, taxInclusion, includeCustomerHistoryDys, triggerAmount);
        }
        /// <summary>
        /// Picks the reason text by the applies-to value and, for totals, by whether history was
        /// included. The item-price cases ignore the history flag because their comparison never
        /// uses history. An unlisted value returns fixed text without formatting.
        /// </summary>
        public string DescribeWhyTriggered(decimal amount)
        {
            switch (TriggerAppliesTo)
            {
                case TriggerAppliesTo.PurchaseTotal:
                case TriggerAppliesTo.PurchaseTotalWithTax:
                    {
                        if (IncludeCustomerHistory)
                        {
                            return GetTriggerReason(
                                Properties.Resources.DescribeWhyTriggeredPurchaseTotalWithTax,
                                amount);
                        }
                        else
                        {
                            return GetTriggerReason(
                                Properties.Resources.TriggerAppliesToPurchaseTotalDescription,
                                amount);
                        }
                    }
                case TriggerAppliesTo.CashPaymentTotal:
                    {
                        if (IncludeCustomerHistory)
                        {
                            return GetTriggerReason(
                                Properties.Resources.DescribeWhyTriggeredCashPaymentTotal,
                                amount);
                        }
                        else
                        {
                            return GetTriggerReason(
                                Properties.Resources.DescribeWhyTriggeredCashPaymentTotalNoHist,
                                amount);
                        }
                    }
                case TriggerAppliesTo.IndividualItemAmount:
                case TriggerAppliesTo.IndividualItemAmountWithTax:
                    {
                        return GetTriggerReason(
                            Properties.Resources.DescribeWhyTriggeredIndividualItemAmountWithTax,
                            amount);
                    }
                default:
                    return Properties.Resources.DescribeWhyTriggeredDefault;

            }
        }

        /// <summary>
        /// Check if the provided <see cref="ComplianceCheckInvoiceState"/> triggers this <see cref="ComplianceTriggerDefinition"/>
        /// </summary>
        /// <param name="conversionRate">The desired currency conversion rate</param>
        public ComplianceCheckInvoiceTriggerResults IsTriggeredBy(ComplianceCheckInvoiceState state, decimal conversionRate)
        {
            // The result is built around this builder first, and every later step appends its
            // trace line to the same builder.
            var sb = new StringBuilder();
            var ret = new ComplianceCheckInvoiceTriggerResults(sb);
            // An inactive rule returns before any amounts are logged or history is read.
            if (!Active)
            {
                sb.AppendLine(Properties.Resources.IsTriggeredByNoActive);
                return ret.NotTriggered();
            }

            var triggerAmount = TriggerAmount;
            if (TriggerAmountIsUSD)
            {
                // Converts a dollar threshold to local currency: for example, a TriggerAmount of
                // 10000 at a rate of 17.5 gives a threshold of 175000. A rate of 0 makes the
                // threshold 0, so any positive total triggers.
                triggerAmount = TriggerAmount * conversionRate;
                sb.AppendLine(
                    string.Format(
                    Properties.Resources.IsTriggeredByTriggerAmountLocal,
                    triggerAmount));
            }
            else
            {
                sb.AppendLine(
                    string.Format(
                        Properties.Resources.IsTriggeredByTriggerAmount,
                        triggerAmount));
            }

            // These stay at zero when history is excluded, so the comparisons below use the
            // invoice values alone; the zeros are still written to the trace.
            decimal historicalSubTotal = 0;
            decimal historicalTotal = 0;
            decimal historicalCashTotal = 0;

            if (IncludeCustomerHistory)
            {
                // The cutoff is compared by date only. With 7 days, a sale fulfilled at any time
                // on the calendar day a week ago or later counts. Ordering by fulfilled date only
                // affects the order of the trace lines, not the sums.
                foreach (var history in
                    state.CustomerHistory
                    .Where(s => s.FulfilledDate.Date >= DateTime.Now.AddDays(IncludeCustomerHistoryDays * -1).Date)
                    .OrderBy(i => i.FulfilledDate))
                {
                    sb.AppendLine(
                        string.Format(
                            Properties.Resources.IsTriggeredByTriggerPreviousSale,
                            history.InvoiceNumber,
                            history.FulfilledDate,
                            history.SubTotal,
                            history.Total,
                            history.CashTotal));

                    historicalSubTotal += history.SubTotal;
                    historicalTotal += history.Total;
                    historicalCashTotal += history.CashTotal;
                }
            }

            sb.AppendLine(
                string.Format(
                    Properties.Resources.IsTriggeredByTriggerHistorical,
                    historicalSubTotal,
                    historicalTotal,
                    historicalCashTotal));

            // Each total case adds the matching history sum to the matching invoice value and
            // triggers only on a strictly greater value. A subtotal of 4000 plus 6000 of history
            // equals a threshold of 10000 and does not trigger, while 10000.01 would.
            switch (TriggerAppliesTo)
            {
                case TriggerAppliesTo.PurchaseTotal:
                    {
                        var total = state.InvoiceSubTotal + historicalSubTotal;
                        if (total > triggerAmount)
                        {
                            return ret.Triggered(DescribeWhyTriggered(total));
                        }
                    }
                    break;
                case TriggerAppliesTo.PurchaseTotalWithTax:
                    {
                        var total = state.InvoiceTotal + historicalTotal;
                        if (total > triggerAmount)
                        {
                            return ret.Triggered(DescribeWhyTriggered(total));
                        }
                    }
                    break;
                case TriggerAppliesTo.CashPaymentTotal:
                    {
                        var total = state.InvoiceCashTotal + historicalCashTotal;
                        if (total > triggerAmount)
                        {
                            return ret.Triggered(DescribeWhyTriggered(total));
                        }
                    }
                    break;
                case TriggerAppliesTo.IndividualItemAmount:
                    {
                        // Compares the single highest unit price, not a line total or the invoice
                        // sum, and ignores history. An invoice with no items makes Max throw
                        // InvalidOperationException, so the state must carry at least one item.
                        var maxAmount = state.InvoiceItems.Max(x => x.UnitPrice);
                        if (maxAmount > triggerAmount)
                        {
                            return ret.Triggered(DescribeWhyTriggered(maxAmount));
                        }
                    }
                    break;
                case TriggerAppliesTo.IndividualItemAmountWithTax:
                    {
                        var maxAmount = state.InvoiceItems.Max(x => x.UnitPriceWithTax);
                        if (maxAmount > triggerAmount)
                        {
                            return ret.Triggered(DescribeWhyTriggered(maxAmount));
                        }
                    }
                    break;
                default:
                    break;
            }

            // Reached when the threshold is not exceeded or the applies-to value is unlisted; ret
            // is returned as constructed, without the NotTriggered call used in the inactive case.
            return ret;
        }

        /// <summary>
        /// Copies every rule field and the base audit fields into the replication DTO. User
        /// references are reduced to their Gid, or null when not set, and the local id is sent as
        /// MasterId.
        /// </summary>
        public StoreComplianceTriggerDefinitionDto AsCharmObject()
        {
            return new StoreComplianceTriggerDefinitionDto
            {
                Active = this.Active,
                Code = this.Code,
                Title = this.Title,
                TriggerAppliesTo = this.TriggerAppliesTo,
                TriggerAmount = this.TriggerAmount,
                TriggerAmountIsUSD = this.TriggerAmountIsUSD,
                IncludeCustomerHistory = this.IncludeCustomerHistory,
                IncludeCustomerHistoryDays = this.IncludeCustomerHistoryDays,
                ActionType = this.ActionType,
                ActionSummaryText = this.ActionSummaryText,
                ActionDetailHtml = this.ActionDetailHtml,
                ModifiedBy = this.modifiedBy?.Gid,
                CreatedBy = this.createdBy?.Gid,
                ModifiedTime = this.modifiedTime.AsRepV3DateTime(),
                CreatedTime = this.createdTime.AsRepV3DateTime(),
                Comments = this.comments,
                MasterId = this.id,
                Gid = this.Gid,
            };
        }

        /// <summary>
        /// Explicit implementation for the non-generic replication interface; it returns the same
        /// DTO typed as object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
    }
}
