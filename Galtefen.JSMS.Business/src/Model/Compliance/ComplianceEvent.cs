/*
 * Records a compliance trigger raised against an invoice and keeps an ordered log of what happened
 * to it. CreateFromTrigger and ReTrigger both copy the trigger definition and invoice through
 * MapFrom, mark the event active and add a log entry; Deactivate and SetResolved change a flag and
 * log that too. Each of these calls SetModified last, so modifiedTime moves with every lifecycle
 * step. AsCharmObject flattens the event, its references (as Gids) and its log entries into a DTO
 * for replication.
 */
using DevExpress.Xpo;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.DTO.Compliance;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Compliance.Model;
using System;
using System.Linq;
using Galtefen.Charm.Objects.Specs.Store.Compliance;

namespace Galtefen.JSMS.Business.Model.Compliance
{
    public class ComplianceEvent : BaseBO, IRepV3RootEntityReplicatedToSlave<StoreComplianceEventDto>, IIdentifiedByGid
    {
        public ComplianceEvent(Session session) : base(session)
        {

        }


        /// <summary>
        /// Set to a new Guid on construction; unlike the Gid base classes, nothing here refills it
        /// if it is emptied.
        /// </summary>
        private Guid _gid = Guid.NewGuid();
        public Guid Gid
        {
            get => _gid;
            set => SetPropertyValue(nameof(Gid), ref _gid, value);
        }

        private Invoice _invoice;
        [Persistent("invoiceId")]
        public Invoice Invoice
        {
            get => _invoice;
            set => SetPropertyValue(nameof(Invoice), ref _invoice, value);
        }
       

        private Customer _customer;
        [Persistent("customerId")]
        public Customer Customer
        {
            get => _customer;
            set => SetPropertyValue(nameof(Customer), ref _customer, value);
        }


        private DateTime? _triggeredDate;
        public DateTime? TriggeredDate
        {
            get => _triggeredDate;
            set => SetPropertyValue(nameof(TriggeredDate), ref _triggeredDate, value);
        }
        

        private string _sourceTriggerCode;
        public string SourceTriggerCode
        {
            get => _sourceTriggerCode;
            set => SetPropertyValue(nameof(SourceTriggerCode), ref _sourceTriggerCode, value);
        }

        private string _triggerReason;
        public string TriggerReason
        {
            get => _triggerReason;
            set => SetPropertyValue(nameof(TriggerReason), ref _triggerReason, value);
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

        private TriggerActionTypes _actionType;
        public TriggerActionTypes ActionType
        {
            get => _actionType;
            set => SetPropertyValue(nameof(ActionType), ref _actionType, value);
        }

        private bool _isResolved;
        public bool IsResolved
        {
            get => _isResolved;
            set => SetPropertyValue(nameof(IsResolved), ref _isResolved, value);
        }

        private string _resolutionNotes;
        public string ResolutionNotes
        {
            get => _resolutionNotes;
            set => SetPropertyValue(nameof(ResolutionNotes), ref _resolutionNotes, value);
        }


        private User _resolvedBy;
        [Persistent("resolvedBy_userId")]
        public User ResolvedBy
        {
            get => _resolvedBy;
            set => SetPropertyValue(nameof(ResolvedBy), ref _resolvedBy, value);
        }

        private bool _isPosted;
        public bool IsPosted
        {
            get => _isPosted;
            set => SetPropertyValue(nameof(IsPosted), ref _isPosted, value);
        }

        private bool _isActive;
        public bool IsActive
        {
            get => _isActive;
            set => SetPropertyValue(nameof(IsActive), ref _isActive, value);
        }


        [Association("complianceEventLogEntries")]
        public XPCollection<ComplianceEventLog> LogEntries => GetCollection<ComplianceEventLog>();

        /// <summary>
        /// Only stamps modifiedTime; it adds no log entry.
        /// </summary>
        public void WillSave()
        {
            SetModified();
        }

        /// <summary>
        /// Shared by creation and re-triggering, so a re-trigger overwrites the code, reason,
        /// action texts and TriggeredDate with the new trigger's values.
        /// </summary>
        private void MapFrom(ComplianceCheckInvoiceTriggeredEvent triggeredEvent, Invoice invoice)
        {
            Invoice = invoice;
            // Customer is taken from the invoice.
            Customer = invoice?.customer;
            SourceTriggerCode = triggeredEvent.TriggerDefinition.Code;
            TriggeredDate = DateTime.Now;
            TriggerReason = triggeredEvent.TriggerReason;
            ActionType = triggeredEvent.TriggerDefinition.ActionType;
            ActionDetailHtml = triggeredEvent.TriggerDefinition.ActionDetailHtml;
            ActionSummaryText = triggeredEvent.TriggerDefinition.ActionSummaryText;
        }

        /// <summary>
        /// Differs from ReTrigger only in the log message; both set IsActive and carry the
        /// trigger's log as the entry's Trace.
        /// </summary>
        public void CreateFromTrigger(User user, ComplianceCheckInvoiceTriggeredEvent triggeredEvent, Invoice invoice)
        {
            MapFrom(triggeredEvent, invoice);
            IsActive = true;

            var log = new ComplianceEventLog(Session)
            {
                TimeStamp = DateTime.Now,
                User = user,
                Message = "Event was triggered.",
                Trace = triggeredEvent.TriggerLog,
            };
            LogEntries.Add(log);

            SetModified();
        }

        public void ReTrigger(User user, ComplianceCheckInvoiceTriggeredEvent triggeredEvent, Invoice invoice)
        {
            MapFrom(triggeredEvent, invoice);
            IsActive = true;

            var log = new ComplianceEventLog(Session)
            {
                TimeStamp = DateTime.Now,
                User = user,
                Message = "Event was re-triggered / re-activated.",
                Trace = triggeredEvent.TriggerLog,
            };
            LogEntries.Add(log);

            SetModified();
        }

        /// <summary>
        /// Leaves IsResolved and the trigger data untouched, so a later ReTrigger can reactivate
        /// the same event.
        /// </summary>
        public void Deactivate(User user)
        {
            IsActive = false;

            var log = new ComplianceEventLog(Session)
            {
                TimeStamp = DateTime.Now,
                User = user,
                Message = "Event was deactivated (probably cause it nolonger applies)."
            };
            LogEntries.Add(log);

            SetModified();
        }

        /// <summary>
        /// Does not clear IsActive or fill ResolutionNotes; those are left to the caller.
        /// </summary>
        public void SetResolved(User user)
        {
            IsResolved = true;
            ResolvedBy = user;

            var log = new ComplianceEventLog(Session)
            {
                TimeStamp = DateTime.Now,
                User = user,
                Message = "Event was resolved."
            };
            LogEntries.Add(log);

            SetModified();
        }

        /// <summary>
        /// References go out as Gids rather than local ids, with the local id kept only in
        /// MasterId; log entries are sorted by id so the DTO lists them in saved order.
        /// </summary>
        public StoreComplianceEventDto AsCharmObject()
        {
            return new StoreComplianceEventDto
            {
                Gid = Gid,
                InvoiceGid = Invoice?.gid,
                CustomerGid = Customer?.Gid,
                TriggeredDate = TriggeredDate.AsRepV3DateTime(),
                SourceTriggerCode = SourceTriggerCode,
                TriggerReason = TriggerReason,
                ActionSummaryText = ActionSummaryText,
                ActionDetailHtml = ActionDetailHtml,
                ActionType = ActionType,
                IsResolved = IsResolved,
                ResolutionNotes = ResolutionNotes,
                ResolvedBy = ResolvedBy?.Gid,
                IsPosted = IsPosted,
                IsActive = IsActive,

                ModifiedBy = this.modifiedBy?.Gid,
                CreatedBy = this.createdBy?.Gid,
                ModifiedTime = this.modifiedTime.AsRepV3DateTime(),
                CreatedTime = this.createdTime.AsRepV3DateTime(),
                Comments = this.comments,

                LogEntries = this.LogEntries.OrderBy(le => le.id).Select(thisLogEntry => new StoreComplianceEventLogDto()
                    {
                        TimeStamp = thisLogEntry.TimeStamp.AsRepV3DateTime(),
                        UserGid = thisLogEntry.User?.Gid,
                        Message = thisLogEntry.Message,
                        Trace = thisLogEntry.Trace,
                    }
                ).ToList(),

                MasterId = this.id
            };
        }

        /// <summary>
        /// The interface version returns the same typed DTO boxed as object.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }
    }
}
