/*
 * Models one stock-count task as a persisted XPO object. It holds the task's scope (location
 * and/or vendor), assigned user, status, counted detail lines and summary totals. Status moves
 * through paired Can…/Set… methods from NotStarted through InProgress and DoneCounting to
 * Completed. Reconciliation refreshes each detail's system quantity through InventoryData and
 * completes the task only when every count matches. CalculateTotals runs on every save, takes a
 * new stock snapshot when the status phase changes, and AsCharmObject flattens the task and its
 * details into a DTO for replication. Initialize expects the user, type and location or vendor to
 * be set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Extensions;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Global.Descriptions;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Localization;
using Galtefen.Charm.Objects.Specs.Store.Inventory;

namespace Galtefen.JSMS.Business.Model {

    public class InventoryTask : BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StoreInventoryTaskDto> {

        /// <summary>
        /// Resolved from the ServiceLocator on first read and cached; the setter lets a caller
        /// inject a provider instead.
        /// </summary>
        [NonPersistent]
        public ICurrentCultureProvider CultureProvider {
            get {
                if (_cultureProvider == null) {
                    _cultureProvider = ServiceLocator.Resolve<ICurrentCultureProvider>();
                }
                return _cultureProvider;
            }
            set { _cultureProvider = value; }
        }

        /// <summary>
        /// Created over this object's own Session on first use. Every product and stock query the
        /// task makes goes through it, so assigning another implementation changes where those
        /// numbers come from.
        /// </summary>
        [NonPersistent]
        public IInventoryData InventoryData {
            get { return _inventoryData ?? (_inventoryData = new InventoryData(Session)); }
            set {
                _inventoryData = value;
            }
        }

        private ICurrentCultureProvider _cultureProvider;
        private IInventoryData _inventoryData;
        
        /// <summary>
        /// Takes the first InventoryTaskSettings in the session. A null result is not cached, so
        /// each read queries again until settings exist; Initialize throws while it stays null.
        /// </summary>
        [NonPersistent]
        public IInventoryTaskSettings TaskSettings {
            get { return _taskSettings ?? (_taskSettings = Session.Query<InventoryTaskSettings>().FirstOrDefault()); }
            set {
                _taskSettings = value;
            }
        }
        
        private IInventoryTaskSettings _taskSettings;

        /// <summary>
        /// UpgradeModelVersion compares against this value, and new objects start at it.
        /// </summary>
        public const int CurrentModelVersion = 2;

        private int _modelVersion = CurrentModelVersion;

        public int ModelVersion {
            get { return _modelVersion; }
            set { SetPropertyValue("ModelVersion", ref _modelVersion, value); }
        }
        
        private User _assignedUser;

        public User AssignedUser {
            get { return _assignedUser; }
            set {
                SetPropertyValue(nameof(AssignedUser), ref _assignedUser, value);
                }
        }

        private ProductLocation _location;

        public ProductLocation Location {
            get { return _location; }
            set {
                SetPropertyValue(nameof(Location), ref _location, value);
            }
        }

        /// <summary>
        /// Stamps the base modifiedTime with local time and recomputes the totals.
        /// </summary>
        internal void WillUpdate() {
            modifiedTime = DateTime.Now;
            CalculateTotals();
        }

        private ProductVendor _vendor;

        public ProductVendor Vendor {
            get { return _vendor; }
            set {
                SetPropertyValue(nameof(Vendor), ref _vendor, value);

            }
        }
        private string _title;

        public string Title {
            get { return _title; }
            set {
                SetPropertyValue(nameof(Title), ref _title, value);
            }
        }
       
        private DateTime _createdDate;

        public DateTime CreatedDate {
            get { return _createdDate; }
            set {
                SetPropertyValue(nameof(CreatedDate), ref _createdDate, value);
            }
        }
       
        /// <summary>
        /// New tasks start NotStarted, the only status CanBeginCounting accepts.
        /// </summary>
        private InventoryTaskStatus _status = InventoryTaskStatus.NotStarted;

        public InventoryTaskStatus Status {
            get { return _status; }
            set {
                SetPropertyValue(nameof(Status), ref _status, value);
            }
        }
       
        private InventoryTaskType _type;

        public InventoryTaskType Type {
            get { return _type; }
            set {
                SetPropertyValue(nameof(Type), ref _type, value);
            }
        }

        /// <summary>
        /// Display text for the task type, looked up in the shared description table.
        /// </summary>
        [NonPersistent]
        public string InventoryTypeAsString {
            get {
                return EnumDescriptionTables.InventoryTaskTypes.TitleFor(_type);
            }
        }

        [NonPersistent]
        public string InventoryTaskStatusAsString {
            get { return EnumDescriptionTables.InventoryTaskStatuses.TitleForValue((int)_status); }
        }

        /// <summary>
        /// Records the status phase in which the system totals were last snapshotted.
        /// UpdateTotalsIfNeeded compares it with the current phase to decide whether to query stock
        /// again.
        /// </summary>
        private InventoryValuesUpdateTime _inventoryValuesUpdateTime;
        public InventoryValuesUpdateTime InventoryValuesUpdateTime {
            get { return _inventoryValuesUpdateTime; }
            set {
                SetPropertyValue(nameof(InventoryValuesUpdateTime), ref _inventoryValuesUpdateTime, value);
            }
        }

        /// <summary>
        /// Filled only by UpdateTotalsInSystem. It is the divisor for CompletedPercent, so while it
        /// is zero the percentage is not recalculated.
        /// </summary>
        private int _totalStylesInSystem;

        public int TotalStylesInSystem {
            get { return _totalStylesInSystem; }
            set {
                SetPropertyValue(nameof(TotalStylesInSystem), ref _totalStylesInSystem, value);
            }
        }
       
        private int _totalQtyInSystem;

        public int TotalQtyInSystem {
            get { return _totalQtyInSystem; }
            set {
                SetPropertyValue(nameof(TotalQtyInSystem), ref _totalQtyInSystem, value);
            }
        }
       
        private decimal _totalValueInSystem;

        public decimal TotalValueInSystem {
            get { return _totalValueInSystem; }
            set {
                SetPropertyValue(nameof(TotalValueInSystem), ref _totalValueInSystem, value);
            }
        }

        /// <summary>
        /// Kept between 0 and 100 by CalculateTotals.
        /// </summary>
        private decimal _completedPercent;
        
        public decimal CompletedPercent {
            get { return _completedPercent; }
            set {
                SetPropertyValue(nameof(CompletedPercent), ref _completedPercent, value);
            }
        }
        
        /// <summary>
        /// Set by CalculateTotals from posted adjustments at the task's location, and left
        /// unchanged when the task has no location.
        /// </summary>
        private int _totalQtyDiscrepancies;

        public int TotalQtyDiscrepancies {
            get { return _totalQtyDiscrepancies; }
            set {
                SetPropertyValue(nameof(TotalQtyDiscrepancies), ref _totalQtyDiscrepancies, value);
            }
        }
        
        private decimal _totalValueDiscrepancies;

        public decimal TotalValueDiscrepancies {
            get { return _totalValueDiscrepancies; }
            set {
                SetPropertyValue(nameof(TotalValueDiscrepancies), ref _totalValueDiscrepancies, value);
            }
        }
        
        private DateTime _completedDate;

        public DateTime CompletedDate {
            get { return _completedDate; }
            set {
                SetPropertyValue(nameof(CompletedDate), ref _completedDate, value);
            }
        }


        /// <summary>
        /// Number of distinct products among the details, not the number of detail lines.
        /// </summary>
        private int _totalStyles;

        public int TotalStyles {
            get { return _totalStyles; }
            set {
                SetPropertyValue("TotalStyles", ref _totalStyles, value);
            }
        }

        /// <summary>
        /// Sum of counted quantities; a detail with no count adds 0.
        /// </summary>
        private int _totalQtyCounted;
        
        public int TotalQtyCounted {
            get { return _totalQtyCounted; }
            set {
                SetPropertyValue("TotalQtyCounted", ref _totalQtyCounted, value);
            }
        }

        private InventoryAudit _inventoryAudit;

        [Persistent("inventoryAuditId"), Association("InventoryAuditTasks")]
        public InventoryAudit InventoryAudit {
            get {
                return _inventoryAudit;
            }
            set {
                SetPropertyValue(nameof(InventoryAudit), ref _inventoryAudit, value);
            }
        }		


        /// <summary>
        /// Aggregated, so the details are owned by the task and deleted with it.
        /// </summary>
        [Association("InventoryTaskDetailInventoryTask", typeof(InventoryTaskDetail)), Aggregated]
        public XPCollection<InventoryTaskDetail> TaskDetails {
            get {
                return GetCollection<InventoryTaskDetail>("TaskDetails");
            }
        }    

        private int _taskNumber;

        public int TaskNumber {
            get { return _taskNumber; }
            set {
                SetPropertyValue("TaskNumber", ref _taskNumber, value);
            }
        }
        
        /// <summary>
        /// The source of the discrepancy totals. Call ReloadAdjustments when adjustments were
        /// posted elsewhere.
        /// </summary>
        [Association("InventoryTaskAdjustments")]
        public XPCollection<ProductInventoryAdjustment> Adjustments {
            get {
                return GetCollection<ProductInventoryAdjustment>("Adjustments");
            }
        }
        
        public InventoryTask(Session s) : base(s) {

        }

        /// <summary>
        /// Checks settings, user and scope. Automatic tasks need a location or vendor, and Daily
        /// tasks need a location. Only a Daily task with no details gets details here, so a
        /// repeated call adds nothing. Its candidates are products touched since the last automatic
        /// task plus products flagged wrong on the last task. The oldest-counted products are added
        /// when either list found something or the settings allow them on an otherwise empty daily.
        /// With both lists empty and that setting off, no details are created.
        /// </summary>
        public void Initialize() {
            if (TaskSettings == null) {
                throw new InvalidOperationException("Inventory Tasks have not been configured");
            }

            if (AssignedUser == null) {
                throw new InvalidOperationException("No User Assigned");
            }

            if (Type == InventoryTaskType.Automatic && Location == null && Vendor == null) {
                throw new InvalidOperationException("Location or Vendor must be set");
            }

            if (Type == InventoryTaskType.Daily) {		

                if (Location == null) {
                    throw new InvalidOperationException("No location set");
                }

                if (!TaskDetails.Any()) {
                    
                    var products = new List<Product>();
                    
                    products.AddRange(InventoryData.GetProductsTouchedSinceLastAutomaticInventoryTask(Location.id));
                    products.AddRange(InventoryData.GetProductsThatHaveErrorFlagOnLastInventoryTask(Location.id));

                    if (products.Any() || TaskSettings.IncludeOldestOnEmptyDaily) {
                        products.AddRange(InventoryData.GetProductsNProductsWithOldestLastInventoryTime(TaskSettings.NumOldestToInclude, Location.id));
                    }
                    
                    CreateTaskDetailsForProductsInTaskLocation(products);           				
                }
            }
        }
				
		/// <summary>
		/// A task may be deleted only while it has no detail lines.
		/// </summary>
		public bool CanDelete() {
			
			if (TaskDetails.Count == 0) {
				return true;
			}

			return false;
			
		}
		
		public bool CanBeSetCompleted() {
            throw new NotImplementedException("Need To Implement Count Changed Method");
		}
		
		public void SetAsCompleted() {
			
			if (!CanBeSetCompleted()) {
				ValidationFailedException.throwSingle("VF", "Can't be completed yet");
			}
			
			Status = InventoryTaskStatus.Completed;
			
			
			TaskDetails.ForEach(td => td.IsRecent = true);
			
		}
		
		/// <summary>
		/// True from NotStarted or InProgress. SetAsInProgress uses the same test, so both
		/// transitions are allowed from either status.
		/// </summary>
		public bool CanBeDoneCounting() {
			return Status == InventoryTaskStatus.InProgress || Status == InventoryTaskStatus.NotStarted;
		}
		
		public void SetAsDoneCounting() {
			
			if (!CanBeDoneCounting()) {
				throw new InvalidOperationException("Task isn't in 'In Progress' status");
			}
			
			Status = InventoryTaskStatus.DoneCounting;
			
		}
		
		/// <summary>
		/// True when no vendor is set. Otherwise it fetches the vendors for the location (a null
		/// location is passed through as is) and fails if any differs. For example, vendor 5
		/// against location vendors {5, 7} returns false.
		/// </summary>
		public bool DoAllProductsInLocationVendorsMatch() {
			
			int? locationId = null;
			int? vendorId = null;

		    if (Location != null) {
		        locationId = Location.id;
		    }

		    if (Vendor != null) {
		        vendorId = Vendor.id;
		    }

		    if (!vendorId.HasValue) {
				return true;
			}
			
			var count = InventoryData.GetAllVendorsForLocation(locationId);
			
			if (count.Any(x => x.id != vendorId.Value)) {
				return false;
			}
			
			return true;
			
		}		
		
		public bool CanBeginCounting() {
			
			if (Status == InventoryTaskStatus.NotStarted) {
				return true;
			}
			
			return false;
			
		}

        /// <summary>
        /// Going back to NotStarted needs at least one detail marked for recount and a status other
        /// than NotStarted.
        /// </summary>
        public bool CanSetNotStarted() {
            return TaskDetails.Any(td => td.NeedsRecount) && Status != InventoryTaskStatus.NotStarted;
        }

        public void SetNotStarted() {
            if (!CanSetNotStarted()) {
                throw new InvalidOperationException();
            }
            Status = InventoryTaskStatus.NotStarted;
        }

        public void SetAsInProgress() {
            if (!CanBeDoneCounting()) {
                throw new InvalidOperationException("Task can not begin.");
            }
            Status = InventoryTaskStatus.InProgress;
        }

        /// <summary>
        /// Reconciling is allowed only after counting is done and no detail still needs a recount.
        /// </summary>
        public bool CanAttemptToReconcile() {
            if (Status == InventoryTaskStatus.DoneCounting) {

                if (TaskDetails.Any(td => td.NeedsRecount)) {
                    return false;
                }

                return true;
            }
            return false;
        }
		
			/// <summary>
			/// Must run before UpdateAllSystemQty, which reads each detail's ProductLocation.id to
			/// look up stock.
			/// </summary>
			public void SetDefaultLocationOnDetailsMissingLocation() {
	            TaskDetails
	                .Where(td => td.ProductLocation == null)
	                .ForEach(td => td.ProductLocation = Location);
			}

			/// <summary>
			/// Automatic tasks first get details for every in-scope product they lack, so those
			/// lines are compared too. Missing locations are then filled, and system quantities are
			/// refreshed. On any mismatch the task stays DoneCounting and false is returned.
			/// Otherwise counted lines get a time, the task is completed and each detail writes its
			/// log records.
			/// </summary>
			public bool AttemptToReconcile() {
					
				if (!CanAttemptToReconcile()) {
					throw new InvalidOperationException("Can't reconcile now");
				}
				

				if (Type == InventoryTaskType.Automatic) {
							
					CreateMissingDetailTaskItems();
					
				}
				
				SetDefaultLocationOnDetailsMissingLocation();
				
				UpdateAllSystemQty();
				
				if (!AllQuantitiesMatch()) {
					Status = InventoryTaskStatus.DoneCounting;
					return false;
				}	
				

				// Only lines that were counted but never time-stamped receive the current time;
				// existing times are kept.
				foreach (var detail in TaskDetails.Where(td => !td.TimeCounted.HasValue && td.QtyCounted.HasValue)) {
					detail.TimeCounted = DateTime.Now;
				}
				
				CompletedDate = DateTime.Now;
				Status = InventoryTaskStatus.Completed;
				
				TaskDetails.ToList().ForEach(td => td.CreateLogRecords());
				
				return true;
				
			}
			
		/// <summary>
		/// A detail whose QtyCounted is null does not match a numeric QtySystem, because a lifted
		/// != treats null as unequal, so any uncounted line blocks completion.
		/// </summary>
		private bool AllQuantitiesMatch() {
		  return !TaskDetails.Any(td => td.QtySystem != td.QtyCounted);
		}
			
		/// <summary>
		/// Skips a product when a detail already has it with no location or the same location.
		/// Otherwise it adds a line whose system quantity is on-hand plus reserved from the same
		/// query, so no extra stock lookup is needed.
		/// </summary>
		private void CreateMissingDetailTaskItems() {

			int? locationId = default(int?);
			int? vendorId = default(int?);

			if(Location != null) {
				locationId = Location.id;
			}
			
			if(Vendor != null) {
				vendorId = Vendor.id;
			}

			foreach (var cpi in InventoryData.GetAllProductsForTask(locationId, vendorId)) {

					if (TaskDetails.Any(td => td.Product.id == cpi.product.id
						&& (td.ProductLocation == null || td.ProductLocation.id == cpi.productLocation.id))) {
					continue;
				}

				CreateTaskDetailItemFor(cpi.product, cpi.productLocation, cpi.qtyOnHand + cpi.qtyOnHandReserved);
			}
		}		
		
		private void CreateTaskDetailsForProductsInTaskLocation(IEnumerable<Product> productsToAdd) {

			// Removes products returned by more than one of Initialize's queries, using the type's
			// equality.
			var uniqueProducts = productsToAdd.Distinct();
			
			foreach (var product in uniqueProducts) {
				CreateTaskDetailItemFor(product, Location);
			}
						
			
		}

		/// <summary>
		/// New lines start marked for recount and not flagged wrong. With no quantity given,
		/// current stock is read at once, which needs a non-null location.
		/// </summary>
		private void CreateTaskDetailItemFor(Product prd, ProductLocation location, int? qtySystem = null) {
			
			var detail = new InventoryTaskDetail(this.Session) {
				FlagAsWrongCount = false,
				NeedsRecount = true,
				InventoryTask = this,
				Product = prd,
				ProductLocation = location,
				QtySystem = qtySystem ?? default(int)
			};

			TaskDetails.Add(detail);
			
			if (!qtySystem.HasValue) {
				UpdateQtySystemForTaskItem(detail);
			}
			
		}		
			
            /// <summary>
            /// Throws on a completed task. Each detail's QtySystem is overwritten only when stock
            /// differs. Once the task is past NotStarted, the change is also flagged: a stored 10
            /// that is now 8 during DoneCounting sets the flag and stores 8.
            /// </summary>
            private void UpdateAllSystemQty() {
                if (Status == InventoryTaskStatus.Completed) {
                    throw new InvalidOperationException("Already Completed");
                }
                foreach (var td in TaskDetails) {
                    int qty = InventoryData.GetCurrentInventoryForProduct(td.Product.id, td.ProductLocation.id);
                    if (qty != td.QtySystem) {

                        if (this.Status != default(InventoryTaskStatus) && Status != InventoryTaskStatus.NotStarted) {
                            td.QtySystemChangedSinceCreation = true;
                        }

                        td.QtySystem = qty;
                    }
                }
            }
			
		private void UpdateQtySystemForTaskItem(InventoryTaskDetail detail) {
			detail.QtySystem = InventoryData.GetCurrentInventoryForProduct(detail.Product.id, detail.ProductLocation.id);
		}					
			
			/// <summary>
			/// Any line marked for recount sends the task back to InProgress; otherwise the status
			/// is left alone.
			/// </summary>
			public void UpdateTaskForRecountItems() {
					
				if (TaskDetails.Any(det => det.NeedsRecount)) {
					Status = InventoryTaskStatus.InProgress;
				}
					
			}

			/// <summary>
			/// When reconciling is allowed this may complete the task, and the boolean result is
			/// not used. Otherwise only system quantities are refreshed. Totals are recomputed
			/// either way.
			/// </summary>
			public void UpdateSystemQuantities() {
			
				if (CanAttemptToReconcile()) {
					AttemptToReconcile();
				} else {
	            	UpdateAllSystemQty();					
				}
				
				CalculateTotals();
			}
			
		/// <summary>
		/// Any task at version 2 or below gets its totals recomputed and is stamped as version 2.
		/// </summary>
		public void UpgradeModelVersion() {

			if (ModelVersion <= 2) {
				CalculateTotals();
				ModelVersion = 2;
			}
			
		}			
			
			
		/// <summary>
		/// Scope and user references are exported as Gids, with local ids added as the *MasterId
		/// fields. The enum casts carry the numeric value across to the DTO types. Details are
		/// ordered by id so the list order is stable between exports.
		/// </summary>
		public StoreInventoryTaskDto AsCharmObject() {

			return new StoreInventoryTaskDto {
				Gid = Gid,
                Title = Title,
				Location = Location?.Gid,
				Vendor = Vendor?.Gid,
				AssignedUser = AssignedUser?.Gid,
				CompletedDate = DtoHelper.AsRepV3DateTime(CompletedDate),
				CreatedDate = DtoHelper.AsRepV3DateTime(CreatedDate),
				TotalQtyCounted = TotalQtyCounted,
				TotalStyles = TotalStyles,
				Status = (Galtefen.Charm.Objects.Specs.Store.Inventory.InventoryTaskStatus)Status,
				Type = (Galtefen.Charm.Objects.Specs.Store.Inventory.InventoryTaskType)Type,
				Comments = comments,
			    CreatedBy = createdBy?.Gid,
			    CreatedTime = DtoHelper.AsRepV3DateTime(createdTime),
			    MasterId = id,
			    ModifiedBy = modifiedBy?.Gid,
			    ModifiedTime = DtoHelper.AsRepV3DateTime(modifiedTime),
			    AssignedUserMasterId = AssignedUser?.id,
			    CompletedPercent = CompletedPercent,
			    CreatedByMasterId = createdBy?.id,
			    InventoryAuditMasterId = InventoryAudit?.id,
			    InventoryValuesUpdateTime = (Galtefen.Charm.Objects.DTO.Inventory.InventoryValuesUpdateTime)InventoryValuesUpdateTime,
			    LocationMasterId = Location?.id,
			    ModifiedByMasterId = modifiedBy?.id,
			    TaskNumber = TaskNumber,
			    TotalQtyDiscrepancies = TotalQtyDiscrepancies,
			    TotalQtyInSystem = TotalQtyInSystem,
			    TotalStylesInSystem = TotalStylesInSystem,
			    TotalValueDiscrepancies = TotalValueDiscrepancies,
			    TotalValueInSystem = TotalValueInSystem,
			    VendorMasterId = Vendor?.id,
			    Details = TaskDetails.OrderBy(x => x.id).Select(x => new StoreInventoryTaskDetailDto() {
			        Gid = x.Gid,
			        Location = x.ProductLocation?.Gid,
			        FlagAsWrongCount = x.FlagAsWrongCount,
			        NeedsRecount = x.NeedsRecount,
			        Product = x.Product.Gid,
			        QtyCounted = x.QtyCounted,
			        QtySystem = x.QtySystem,
			        QtySystemChangedSinceCreation = x.QtySystemChangedSinceCreation,
			        TimeCounted = DtoHelper.AsRepV3DateTime(x.TimeCounted),
			        IsRecent = x.IsRecent,
			        Comments = x.comments,
			        CreatedBy = x.createdBy?.Gid,
			        CreatedTime = DtoHelper.AsRepV3DateTime(x.createdTime),
			        ModifiedBy = x.modifiedBy?.Gid,
			        ModifiedTime = DtoHelper.AsRepV3DateTime(x.modifiedTime),
			        MasterId = x.id
			    }).ToList()
			};
			
		}
	
		/// <summary>
		/// Totals are recomputed on every save, so stored totals follow the details and adjustments
		/// as they stand at that moment.
		/// </summary>
		protected override void OnSaving() {
			base.OnSaving();
            CalculateTotals();
		}	
			
		public void ReloadAdjustments() {
			Adjustments.Reload();
		}			
			
        /// <summary>
        /// Counted totals come first, then a possible system snapshot, then the percentage. For
        /// example, 30 counted styles against 120 in the system gives 25.
        /// </summary>
        public void CalculateTotals() {
            TotalQtyCounted = TaskDetails.Sum(s => s.QtyCounted ?? 0);

            TotalStyles = TaskDetails.Select(s => s.Product.id).Distinct().Count();
            UpdateTotalsIfNeeded();

            if (TotalStylesInSystem > 0) {
                CompletedPercent = (decimal)TotalStyles * 100 / TotalStylesInSystem;
                if (CompletedPercent > 100) {
                    CompletedPercent = 100;
                }
                if (CompletedPercent < 0) {
                    CompletedPercent = 0;
                }
            }

            #region Discrepancies Counter
            // Only posted adjustments at the task's location count. Value is the adjustment
            // quantity times product cost, so −2 units costing 15 adds −2 to the quantity and −30
            // to the value.
            if (Location != null) {
                var adjustmentQty = Adjustments.Where(a => a.IsPosted && a.ProductLocation.id == Location.id)
                    .SelectMany(l => l.Details).Sum(l => l.QtyOnHandAdjustment);

                var adjustmentValue = Adjustments.Where(a => a.IsPosted && a.ProductLocation.id == Location.id)
                    .SelectMany(l => l.Details).Sum(l => l.QtyOnHandAdjustment * l.Product.cost);

                TotalQtyDiscrepancies = adjustmentQty;
                TotalValueDiscrepancies = adjustmentValue;
            }
            #endregion Discrepancies Counter
        }

        public void UpdateFromCharmObject(StoreInventoryTaskDto dto) {
                
        }

        /// <summary>
        /// Explicit interface member returning the same DTO as the public method.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject() {
            return AsCharmObject();
        }

        /// <summary>
        /// Maps the status to a snapshot phase; statuses not listed, such as DoneCounting, map to
        /// None. Stock is queried only when the phase differs from the stored one. Moving from
        /// NotStarted to InProgress changes BeforeProcesing to Processing and retakes the snapshot
        /// once.
        /// </summary>
        public void UpdateTotalsIfNeeded() {   
            var status = InventoryValuesUpdateTime.None;
            switch (Status) {
      
                case InventoryTaskStatus.NotStarted:
                    status = InventoryValuesUpdateTime.BeforeProcesing;
                    break;
                case InventoryTaskStatus.InProgress:
                    status = InventoryValuesUpdateTime.Processing;
                    break;
                case InventoryTaskStatus.Completed:
                    status = InventoryValuesUpdateTime.AfterProcessing;
                    break;
                case default(InventoryTaskStatus):
                    break;
            }

            if (status != InventoryValuesUpdateTime) {
                UpdateTotalsInSystem();
                InventoryValuesUpdateTime = status;
            }
        }

        /// <summary>
        /// Uses on-hand quantity only, without reserved stock. Styles are counted as distinct
        /// product ids because a product can appear in more than one row.
        /// </summary>
        private void UpdateTotalsInSystem() {

            var productCounts = InventoryData.GetAllProductsForTask(Location?.id, Vendor?.id).Select(c => new {
                    ProductId = c.product.id,
                    QtyOnHand = c.qtyOnHand,
                    Value = (decimal)c.qtyOnHand * c.product.cost
                }).ToList();


            TotalStylesInSystem = productCounts.Select(c => c.ProductId).Distinct().Count();
            TotalQtyInSystem = productCounts.Sum(c => c.QtyOnHand);
            TotalValueInSystem = productCounts.Sum(c => c.Value);

            
        }

    }
}
