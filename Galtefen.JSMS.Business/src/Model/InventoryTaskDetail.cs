/*
 * Stores one count line of an inventory task as a persistent object: the product, its location,
 * the system quantity and the quantity actually counted. The QtyCounted setter drives the state
 * flags. Outside loading, any count clears NeedsRecount. A second count on a task that is not
 * committed also sets FlagAsWrongCount. CreateLogRecords keeps at most one ProductInventoryLog in
 * the aggregated InventoryAdjustments collection. It either reuses that log or adds a new one,
 * then stamps it with this line's product and location. Gid is set in the constructor and set
 * again on save if it has become empty.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
    public class InventoryTaskDetail : BaseBO
    {
        InventoryTask _task;
        Guid _gid;
        bool _flagAsWrongCount;
        /// <summary>
        /// A new line starts out needing a count, until QtyCounted is first assigned outside
        /// loading.
        /// </summary>
        bool _needsRecount = true;
        bool _qtySystemChangedSinceCreation;
        Product _product;
        ProductLocation _loc;
        DateTime? _timeCounted;
        int? _qtyCounted;
        bool _isRecent;
        int _qtySystem;

        public InventoryTaskDetail(Session s) : base(s)
        {
            _gid = Guid.NewGuid();
        }

        [Association("InventoryTaskDetailInventoryTask", typeof(InventoryTask))]
        public InventoryTask InventoryTask
        {
            get => _task;
            set => SetPropertyValue(nameof(InventoryTask), ref _task, value);
        }

        public Guid Gid { get => _gid; set => SetPropertyValue(nameof(Gid), ref _gid, value); }

        public bool FlagAsWrongCount { get => _flagAsWrongCount; set => SetPropertyValue(nameof(FlagAsWrongCount), ref _flagAsWrongCount, value); }

        public bool NeedsRecount { get => _needsRecount; set => SetPropertyValue(nameof(NeedsRecount), ref _needsRecount, value); }

        public bool QtySystemChangedSinceCreation { get => _qtySystemChangedSinceCreation; set => SetPropertyValue(nameof(QtySystemChangedSinceCreation), ref _qtySystemChangedSinceCreation, value); }

        public Product Product { get => _product; set => SetPropertyValue(nameof(Product), ref _product, value); }

        public ProductLocation ProductLocation { get => _loc; set => SetPropertyValue(nameof(ProductLocation), ref _loc, value); }

        public DateTime? TimeCounted { get => _timeCounted; set => SetPropertyValue(nameof(TimeCounted), ref _timeCounted, value); }

        public int? QtyCounted { get => _qtyCounted; 
            set { 
                // Values read from the database pass through this setter too. Skipping the flags
                // while loading keeps stored NeedsRecount and FlagAsWrongCount from being
                // overwritten.
                if (!IsLoading)
                {
                    NeedsRecount = false; 
                    // _qtyCounted still holds the previous value here, so the flag marks a
                    // recount. Setting it again, even to the same number, flags the line unless
                    // the task is Committed. InventoryTask must be set once a count exists.
                    if (_qtyCounted.HasValue && InventoryTask.Status != InventoryTaskStatus.Committed)
                        FlagAsWrongCount = true;
                }
                SetPropertyValue(nameof(QtyCounted), ref _qtyCounted, value); 
            } 
        }

        public bool IsRecent { get => _isRecent; set => SetPropertyValue(nameof(IsRecent), ref _isRecent, value); }

        public int QtySystem { get => _qtySystem; set => SetPropertyValue(nameof(QtySystem), ref _qtySystem, value); }
                
        [Association("InventoryTaskDetailProductInventoryLog"), Aggregated, DelayedAttribute]
        public XPCollection<ProductInventoryLog> InventoryAdjustments { get { return GetCollection<ProductInventoryLog>(nameof(InventoryAdjustments)); } }

        public void CreateLogRecords()
        {
            ProductInventoryLog log;
            // Reusing the first log means repeated calls update one record instead of piling up
            // new ones.
            if (InventoryAdjustments.Any())
            {
                log = InventoryAdjustments.First();
            }
            else
            {
                log = new ProductInventoryLog(Session);
                InventoryAdjustments.Add(log);
            }
                
            log.product = Product;
            log.productLocation = ProductLocation;
            // All four quantity fields are reset to zero on every call.
            log.qtyOnHand = 0; log.qtyOnHandReserved = 0;
            log.qtyOnOrder = 0; log.qtyOnOrderReserved = 0;
            log.adjustmentType = ProductInventoryLog.InventoryAdjustmentType.inventoryRunCommit;
        }

        /// <summary>
        /// The comparison is int? against int, so an uncounted line (QtyCounted null) always
        /// reports an error. A count of 5 against a system quantity of 5 reports none.
        /// </summary>
        [NonPersistent] public bool HasError { get => QtyCounted != QtySystem; }

        protected override void OnSaving()
        {
            // Covers objects whose Gid was set to empty after construction.
            if (_gid == Guid.Empty) Gid = Guid.NewGuid();
            base.OnSaving();
        }
    }
}
