/*
 * Models one store inventory audit as a persisted XPO object and carries it through its life:
 * Setup, then InProgress, optionally Breached and resumed, then ResultsReady after completion and
 * Reported after adjustment. Initialize snapshots stock totals and creates one count task per
 * location per run. Counted differences land as task adjustments at a dedicated discrepancy
 * location. GetItemsMovedToDiscrepanciesNeedingAdjustment nets those per product; CalculateTotals
 * and MakeAdjustments build on it, the latter posting a reversing adjustment. AsCharmObject
 * flattens the audit and its log into a DTO for replication, and static helpers look up the audit
 * currently in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Dto;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model {
    using Galtefen.Charm.Objects.Specs.Store.Inventory;

    /// <summary>
    /// Persistent audit entity mapped to the InventoryAudit table; every property setter goes
    /// through SetPropertyValue so XPO tracks the change, and the Can* methods report which
    /// transition the current status allows.
    /// </summary>
    [Persistent("InventoryAudit")]
    [OptimisticLocking(false)]
    public class InventoryAudit : BaseBO, IRepV3RootEntityReplicatedToSlave<StoreInventoryAuditDto> {
        private string _name;
        private int _numberOfRunsPerLocation;
        private bool _canCountLocationMoreThanOnce;
        private ProductLocation _discrepancyLocation;
        private User _auditManager;
        private DateTime? _dateStarted;
        private DateTime? _dateCompleted;
        /// <summary>
        /// New audits start in Setup, which is the only status from which Initialize will run.
        /// </summary>
        private InventoryAuditStatus _inventoryAuditStatus = InventoryAuditStatus.Setup;
        /// <summary>
        /// This field and the two after it are the stock snapshot taken by Initialize once tasks
        /// exist; they are not recalculated afterwards.
        /// </summary>
        private int _totalStylesInSystemAtStart;
        private int _totalQtyInSystemAtStart;
        private decimal _totalValueInSystemAtStart;
        /// <summary>
        /// This field and the discrepancy totals below it are refreshed by CalculateTotals rather
        /// than at each task change.
        /// </summary>
        private decimal _percentCompleted;
        private decimal _averageCountTime;
        private int _numberOfRecounts;
        private bool _differencesAdjusted;
        private int _totalQtyDiscrepancies;
        private decimal _totalValueDiscrepancies;
        private bool _wasBreached;

        public InventoryAudit(Session xpoSession) : base(xpoSession) {
        }

        [Persistent("discrepancyLocationId")]
        public ProductLocation DiscrepancyLocation { get { return _discrepancyLocation; } set { SetPropertyValue("DiscrepancyLocation", ref _discrepancyLocation, value); } }

        [Persistent("auditManagerId")]
        public User AuditManager { get { return _auditManager; } set { SetPropertyValue("AuditManager", ref _auditManager, value); } }

        public string Name { get { return _name; } set { SetPropertyValue("Name", ref _name, value); } }

        public int NumberOfRunsPerLocation { get { return _numberOfRunsPerLocation; } set { SetPropertyValue("NumberOfRunsPerLocation", ref _numberOfRunsPerLocation, value); } }

        public bool CanCountLocationMoreThanOnce { get { return _canCountLocationMoreThanOnce; } set { SetPropertyValue("CanCountLocationMoreThanOnce", ref _canCountLocationMoreThanOnce, value); } }

        public InventoryAuditStatus InventoryAuditStatus { get { return _inventoryAuditStatus; } set { SetPropertyValue("InventoryAuditStatus", ref _inventoryAuditStatus, value); } }

        public DateTime? DateStarted { get { return _dateStarted; } set { SetPropertyValue("DateStarted", ref _dateStarted, value); } }

        public DateTime? DateCompleted { get { return _dateCompleted; } set { SetPropertyValue("DateCompleted", ref _dateCompleted, value); } }

        public int TotalStylesInSystemAtStart { get { return _totalStylesInSystemAtStart; } set { SetPropertyValue("TotalStylesInSystemAtStart", ref _totalStylesInSystemAtStart, value); } }

        public int TotalQtyInSystemAtStart { get { return _totalQtyInSystemAtStart; } set { SetPropertyValue("TotalQtyInSystemAtStart", ref _totalQtyInSystemAtStart, value); } }

        public decimal TotalValueInSystemAtStart { get { return _totalValueInSystemAtStart; } set { SetPropertyValue("TotalValueInSystemAtStart", ref _totalValueInSystemAtStart, value); } }

        public decimal PercentCompleted { get { return _percentCompleted; } set { SetPropertyValue("PercentCompleted", ref _percentCompleted, value); } }

        public decimal AverageCountTime { get { return _averageCountTime; } set { SetPropertyValue("AverageCountTime", ref _averageCountTime, value); } }

        public int NumberOfRecounts { get { return _numberOfRecounts; } set { SetPropertyValue("NumberOfRecounts", ref _numberOfRecounts, value); } }

        public bool DifferencesAdjusted { get { return _differencesAdjusted; } set { SetPropertyValue("DifferencesAdjusted", ref _differencesAdjusted, value); } }

        public int TotalQtyDiscrepancies { get { return _totalQtyDiscrepancies; } set { SetPropertyValue("TotalQtyDiscrepancies", ref _totalQtyDiscrepancies, value); } }

        public decimal TotalValueDiscrepancies { get { return _totalValueDiscrepancies; } set { SetPropertyValue("TotalValueDiscrepancies", ref _totalValueDiscrepancies, value); } }

        public bool WasBreached { get { return _wasBreached; } set { SetPropertyValue("WasBreached", ref _wasBreached, value); } }

        [Association("inventoryAuditEntries")]
        public XPCollection<InventoryAuditLog> LogEntries { get { return GetCollection<InventoryAuditLog>("LogEntries"); } }

        [Association("InventoryAuditTasks")]
        public XPCollection<InventoryTask> Tasks { get { return GetCollection<InventoryTask>("Tasks"); } }

        [Association("InventoryAuditAdjustments")]
        public XPCollection<ProductInventoryAdjustment> Adjustments { get { return GetCollection<ProductInventoryAdjustment>("Adjustments"); } }

        /// <summary>
        /// Returns an empty string rather than null when no manager is assigned, so display code
        /// can bind it directly.
        /// </summary>
        [NonPersistent]
        public string AuditManagerName { get { return _auditManager == null ? "" : _auditManager.Name; } }

        /// <summary>
        /// Empty string when no discrepancy location is set, matching AuditManagerName.
        /// </summary>
        [NonPersistent]
        public string DiscrepancyLocationName { get { return _discrepancyLocation == null ? "" : _discrepancyLocation.description; } }

        [NonPersistent]
        public string InventoryAuditStatusAsString {
            // Enum.GetName returns null for a numeric value that has no named member in the enum.
            get { return Enum.GetName(typeof(InventoryAuditStatus), InventoryAuditStatus); }
        }

        public void CalculateTotals() {
            // Passing true counts only task-level moves into the discrepancy location, so totals
            // still show what was found even after MakeAdjustments has cleared it.
            var discrepancies = GetItemsMovedToDiscrepanciesNeedingAdjustment(true);

            TotalQtyDiscrepancies = discrepancies.Sum(t => t.Qty);
            TotalValueDiscrepancies = discrepancies.Sum(t => t.TotalValue);

            // Complete tasks as a percentage of all tasks (0 to 100); an audit with no tasks is 0.
            PercentCompleted = this.Tasks.Count == 0 ? 0 : this.Tasks.Where(t => t.Status == InventoryTaskStatus.Complete).Count() * 100M / this.Tasks.Count;
        }

        /// <summary>
        /// Sets up a fresh audit; it throws unless the status is Setup, and an optional progress
        /// callback receives 0 to 100 as tasks are created.
        /// </summary>
        public void Initialize(string name, int numberOfRunsPerLocation, bool canCountMoreThanOnce, int discrepancyLocationId, int auditManagerId, Action<int> progress = null) {
            if (_inventoryAuditStatus != InventoryAuditStatus.Setup) {
                throw new Exception("Can not initialize, already initialized");
            }

            if (numberOfRunsPerLocation <= 0) {
                throw new ArgumentOutOfRangeException("numberOfRunsPerLocation", "Number of runs must be greater than 0.");
            }

            // Runs above 5 are clamped rather than rejected, so a request for 7 runs creates 5
            // tasks per location.
            if (numberOfRunsPerLocation > 5) {
                numberOfRunsPerLocation = 5;
            }

            this.Name = name;
            this.NumberOfRunsPerLocation = numberOfRunsPerLocation;
            this.CanCountLocationMoreThanOnce = canCountMoreThanOnce;
            // Both the discrepancy location and the manager are looked up by id in this object's
            // session; either one missing aborts with an exception.
            this.DiscrepancyLocation = this.Session.Query<ProductLocation>().FirstOrDefault(p => p.id == discrepancyLocationId);
            this.DateStarted = DateTime.Now;
            if (this.DiscrepancyLocation == null) {
                throw new Exception("Discrepancy location not found.");
            }

            this.AuditManager = this.Session.Query<User>().FirstOrDefault(s => s.id == auditManagerId);
            if (this.AuditManager == null) {
                throw new Exception("Audit Manager not found.");
            }

            // The creation entry is logged before the location check, so an audit with no
            // countable locations still has this entry.
            this.AddLogEntry("Inventory Audit Created");

            // The discrepancy location is excluded because it receives moved stock rather than
            // being counted itself.
            var locations = this.Session.Query<ProductLocation>().Where(l => l.id != discrepancyLocationId).ToList();

            if (!locations.Any()) {
                // With no other locations the method returns here, leaving the status as Setup
                // with no tasks and no start totals.
                return;
            }

            var total = locations.Count() * this.NumberOfRunsPerLocation;
            // Held as a double so i / total divides without truncation: with 4 locations and 2
            // runs, total is 8, and after the third task the callback gets (int)(3 / 8 * 100) =
            // 37.
            double i = 0;
            // Runs form the outer loop, so every location gets task 1 before any location gets
            // task 2.
            for (int run = 0; run < this.NumberOfRunsPerLocation; run++) {
                foreach (var loc in locations) {
                    new InventoryTask(this.Session) {
                        AssignedUser = null,
                        Status = InventoryTaskStatus.Pending,
                        InventoryAudit = this,
                        Location = loc,
                        Vendor = null,
                        Title = $"{loc.description} - Task #{run + 1}",
                        TaskNumber = run + 1,
                        CreatedDate = DateTime.Now,
                        InventoryValuesUpdateTime = InventoryValuesUpdateTime.None,
                        Type = InventoryTaskType.SkuCount
                    }.UpdateTotalsIfNeeded();
                    i++;
                    progress?.Invoke((int)(i / total * 100));
                }
            }

            // Counts every product whose on-hand quantity is non-zero, including negative stock,
            // while the quantity and value totals below sum only positive quantities.
            this.TotalStylesInSystemAtStart = this.Session.Query<ViewCurrentProductInventorySummary>().Count(p => p.qtyOnHand != 0);
            this.TotalQtyInSystemAtStart = this.Session.Query<ViewCurrentProductInventorySummary>().Where(p => p.qtyOnHand > 0).Sum(p => p.qtyOnHand);
            this.TotalValueInSystemAtStart = this.Session.Query<ViewCurrentProductInventorySummary>().Where(p => p.qtyOnHand > 0).Sum(p => p.qtyOnHand * p.product.cost);

            // The status changes only after tasks and totals exist, so IsInAuditMode does not
            // report this audit while it is still being built.
            this.InventoryAuditStatus = InventoryAuditStatus.InProgress;

            this.AddLogEntry("Inventory Audit Initialized");
        }

        /// <summary>
        /// True in Setup, ResultsReady, Reported and Breached; an InProgress audit reports false.
        /// </summary>
        public bool CanCloseWithoutBreach() {
            return InventoryAuditStatus == InventoryAuditStatus.ResultsReady || InventoryAuditStatus == InventoryAuditStatus.Reported || InventoryAuditStatus == InventoryAuditStatus.Breached || InventoryAuditStatus == InventoryAuditStatus.Setup;
        }

        public bool CanBreach() {
            return InventoryAuditStatus == InventoryAuditStatus.InProgress;
        }

        public bool CanResume() {
            return InventoryAuditStatus == InventoryAuditStatus.Breached;
        }

        public bool CanComplete() {
            // Tasks.All is true for an audit with no tasks, so only the InProgress check limits
            // completion in that case.
            return Tasks.All(t => t.Status == InventoryTaskStatus.Complete) && InventoryAuditStatus == InventoryAuditStatus.InProgress;
        }

        public bool CanRunReports() {
            return InventoryAuditStatus == InventoryAuditStatus.Reported;
        }

        public bool CanAdjust() {
            return InventoryAuditStatus == InventoryAuditStatus.ResultsReady;
        }

        public void BreachAudit(string reason) {
            // Only an InProgress audit can be breached; ResumeAudit is the reverse step from
            // Breached.
            if (InventoryAuditStatus != InventoryAuditStatus.InProgress) {
                throw new Exception("Audit is not in a state that can be breached.");
            }

            this.InventoryAuditStatus = InventoryAuditStatus.Breached;

            // This flag is important, so that we know later that potentially not all tasks were run
            this.WasBreached = true;

            this.AddLogEntry("Inventory Audit Breached " + reason);
        }

        /// <summary>
        /// Moves a fully counted audit to ResultsReady and stamps the completion date, which opens
        /// the way to MakeAdjustments through CanAdjust.
        /// </summary>
        public void CompleteAudit(string notes) {
            if (!CanComplete()) {
                throw new InvalidOperationException("Cannot complete this audit");
            }

            this.DateCompleted = DateTime.Now;
            this.InventoryAuditStatus = InventoryAuditStatus.ResultsReady;

            // The notes are written as separate log entries framed by a header and a separator
            // line, and those entries keep their order through the id sort in AsCharmObject.
            AddLogEntry("Audit completed");
            AddLogEntry("Notes:");
            AddLogEntry(notes);
            AddLogEntry("---");
        }

        public void ResumeAudit() {
            if (InventoryAuditStatus != InventoryAuditStatus.Breached) {
                throw new Exception("Audit cannot be resumed.");
            }

            this.InventoryAuditStatus = InventoryAuditStatus.InProgress;

            this.AddLogEntry("Inventory Audit Resumed");
        }

        /// <summary>
        /// Adding through LogEntries also sets the back reference, so the entry belongs to this
        /// audit in the same session and is saved with it.
        /// </summary>
        public void AddLogEntry(string theMessage) {
            LogEntries.Add(new InventoryAuditLog(this.Session) {
                Message = theMessage,
                TimeStamp = DateTime.Now,
                InventoryAudit = this,
            });
        }

        /// <summary>
        /// GetCurrentInProgressAudit yields a tuple with a null audit id when nothing is in
        /// progress, so both the tuple and its first item must be checked.
        /// </summary>
        public static bool IsInAuditMode() {
            var id = GetCurrentInProgressAudit();
            return id != null && id.Value.Item1 != null;
        }

        /// <summary>
        /// Builds one adjustment at the discrepancy location holding a detail line per discrepancy
        /// with the quantity negated, posts it, then sets the status to Reported; no status check
        /// is made here.
        /// </summary>
        public void MakeAdjustments(IEnumerable<InventoryAuditDiscrepancy> itemsToAdjust) {
            var adjustment = new ProductInventoryAdjustment(this.Session) {
                InventoryAudit = this,
                Type = ProductInventoryAdjustmentType.InventoryAuditAdjustment,
                comments = "Adjustment to clear discrepancies for Audit " + Name + " - Discrepancy Location " + DiscrepancyLocationName,
                ProductLocation = DiscrepancyLocation
            };

            Adjustments.Add(adjustment);

            foreach (var item in itemsToAdjust) {
                // A discrepancy of +2 for a product becomes a detail of -2, which cancels it when
                // the audit's own adjustments are netted back in.
                adjustment.Details.Add(new ProductInventoryAdjustmentDetail(this.Session) {
                    ProductInventoryAdjustment = adjustment,
                    Product = this.Session.Query<Product>().FirstOrDefault(p => p.id == item.ProductId),
                    QtyOnHandAdjustment = item.Qty * -1
                });
            }
            
            adjustment.Post();
            adjustment.CalculateTotals();

            this.AddLogEntry("Created adjustment to clear out discrepancies.");

            this.InventoryAuditStatus = InventoryAuditStatus.Reported;
        }

        /// <summary>
        ///     Take all adjustments and get the total quantities that were made (to add or remove)
        /// </summary>
        public List<InventoryAuditDiscrepancy> GetItemsMovedToDiscrepanciesNeedingAdjustment(bool ignoreAlreadyAdjusted = false) {
            // First pass: every adjustment made by any task at the discrepancy location, grouped
            // by product with quantities summed; a product moved +3 and then -1 gives Qty 2.
            List<InventoryAuditDiscrepancy> items = Tasks.SelectMany(t => t.Adjustments)
                .Where(t => t.ProductLocation == DiscrepancyLocation)
                .SelectMany(t => t.Details).GroupBy(t => t.Product)
                .Select(t => new InventoryAuditDiscrepancy() {
                    Cost = t.Key.cost,
                    StyleNumber = t.Key.styleNumber,
                    ProductId = t.Key.id,
                    Qty = t.Sum(i => i.QtyOnHandAdjustment),
                    Title = t.Key.title
                }).ToList();

            // By default the audit's own clearing adjustments are added as extra rows, so after
            // MakeAdjustments the +2 and -2 rows for a product cancel.
            if (!ignoreAlreadyAdjusted) {
                items.AddRange(Adjustments
                    .Where(t => t.ProductLocation == DiscrepancyLocation)
                    .SelectMany(t => t.Details).GroupBy(t => t.Product).Select(t => new InventoryAuditDiscrepancy() {
                        Cost = t.Key.cost,
                        StyleNumber = t.Key.styleNumber,
                        ProductId = t.Key.id,
                        Qty = t.Sum(i => i.QtyOnHandAdjustment),
                        Title = t.Key.title
                    }).ToList());
            }

            // Regrouping on the product fields merges the task rows with the clearing rows, and
            // products netting to zero are dropped, so a fully adjusted audit returns an empty
            // list.
            return items.GroupBy(t => new {
                t.Cost,
                t.StyleNumber,
                t.ProductId,
                t.Title
            }).Select(t => new InventoryAuditDiscrepancy() {
                Cost = t.Key.Cost,
                StyleNumber = t.Key.StyleNumber,
                ProductId = t.Key.ProductId,
                Qty = t.Sum(i => i.Qty),
                Title = t.Key.Title
            }).Where(t => t.Qty != 0).ToList();
        }

        /// <summary>
        /// Flattens this audit, its log and its related records into the replication DTO; related
        /// entities are sent as ids, and a null reference becomes a null id.
        /// </summary>
        public StoreInventoryAuditDto AsCharmObject() {
            var auditDto = new StoreInventoryAuditDto {
                Name = this._name,
                NumberOfRunsPerLocation = this.NumberOfRunsPerLocation,
                CanCountLocationMoreThanOnce = this.CanCountLocationMoreThanOnce,
                InventoryAuditStatus = (Galtefen.Charm.Objects.DTO.Inventory.InventoryAuditStatus)this.InventoryAuditStatus,
                DateStarted = DateStarted.AsRepV3DateTime(),
                DateCompleted = DateCompleted.AsRepV3DateTime(),
                TotalStylesInSystemAtStart = this.TotalStylesInSystemAtStart,
                TotalQtyInSystemAtStart = this.TotalQtyInSystemAtStart,
                TotalValueInSystemAtStart = this.TotalValueInSystemAtStart,
                PercentCompleted = this.PercentCompleted,
                AverageCountTime = this.AverageCountTime,
                NumberOfRecounts = this.NumberOfRecounts,
                DifferencesAdjusted = this.DifferencesAdjusted,
                TotalQtyDiscrepancies = this.TotalQtyDiscrepancies,
                TotalValueDiscrepancies = this.TotalValueDiscrepancies,
                WasBreached = this.WasBreached,
                
                LogEntries = this.LogEntries.OrderBy(l => l.id).Select(thisLogEntry => new StoreInventoryAuditLogDto() {
                    Message = thisLogEntry.Message,
                    TimeStamp = thisLogEntry.TimeStamp.AsRepV3DateTime(),
                    InventoryAuditMasterId = thisLogEntry.InventoryAudit?.id,
                    MasterId = thisLogEntry.id
                }),

                ModifiedTime = this.modifiedTime.AsRepV3DateTime(),
                CreatedTime = this.createdTime.AsRepV3DateTime(),
                Comments = this.comments,
                MasterId = this.id,
                AuditManagerMasterId = this.AuditManager?.id,
                CreatedByMasterId = this.createdBy?.id,
                DiscrepancyLocationMasterId = this.DiscrepancyLocation?.id,
                ModifiedByMasterId = this.modifiedBy?.id
            };
            
            return auditDto;
        }

        /// <summary>
        ///     Finds the in progress inventory audit
        /// </summary>
        public static (int? auditId, int? userId)? GetCurrentInProgressAudit() {
            // Opens its own UnitOfWork on the data layer from the service locator, so it works
            // without an existing audit instance and ignores unsaved changes in other sessions.
            using (var xpo = new UnitOfWork(ServiceLocator.Resolve<IDataLayer>())) {
                // ToList materialises the query first and the tuple is built in memory; with no
                // InProgress audit FirstOrDefault gives a default tuple whose items are both null,
                // not a null result.
                return xpo.Query<InventoryAudit>()
                    .Where(a => a.InventoryAuditStatus == InventoryAuditStatus.InProgress)
                    .Select(a => new {
                        auditId = a.id,
                        userId = a.AuditManager.id
                    }).ToList()
                    .Select(a => (auditId: (int?)a.auditId, userId: (int?)a.userId))
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Explicit implementation for the untyped replication interface; it hands back the same
        /// DTO as the public method.
        /// </summary>
        object Base.IRepV3EntityReplicatedToSlave.AsCharmObject() {
            return AsCharmObject();
        }
    }
}
