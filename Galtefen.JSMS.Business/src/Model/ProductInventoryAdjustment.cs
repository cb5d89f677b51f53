/*
 * Models a stock adjustment as a persisted header with detail lines that each change a product's
 * quantities at a location. An adjustment is built with CreateNew and filled through AddMove or
 * AddAdjustment while it is a non-legacy draft. CheckIfCanPost or Post validates it, and Post
 * marks it posted. When it is saved, OnSaving turns the posted impact into ProductInventoryLog
 * rows and recalculates the summary totals. UpgradeModelVersion brings older records up to
 * CurrentModelVersion one step at a time, and AsCharmObject flattens the header and details into a
 * DTO for replication.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Utils.Extensions;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store.InventoryLog;

#pragma warning disable CS0618 // Type or member is obsolete

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// AsCharmObject supplies the StoreProductInventoryAdjustmentDto for replication, and Gid gives
    /// each row an identifier that does not depend on the database id.
    /// </summary>
    public class ProductInventoryAdjustment
        : BaseBO, IIdentifiedByGid, IRepV3RootEntityReplicatedToSlave<StoreProductInventoryAdjustmentDto>
    {
        /// <summary>
        /// New instances start at this version through the _modelVersion initializer, and
        /// UpgradeFromModelVersion3 is the step that sets a record to it.
        /// </summary>
        public const int CurrentModelVersion = 4;
        private ProductLocation _productLocation;

        public ProductInventoryAdjustment(Session s)
            : base(s)
        {
        }

        /// <summary>
        /// Type must be set before AssignNumber because the number prefix depends on it. createdBy
        /// is looked up by the session user's id and stays null if no User matches. The header
        /// location defaults to the first location flagged IsDiscrepancies; without one it stays
        /// null, and CheckIfCanPost then rejects every type except move.
        /// </summary>
        public static ProductInventoryAdjustment CreateNew(Session s, IAppSession appSession, ProductInventoryAdjustmentType type)
        {
            var adjustment = new ProductInventoryAdjustment(s);
            adjustment.Type = type;
            adjustment.createdBy = s.Query<User>().FirstOrDefault(u => u.id == appSession.user.id);
            adjustment.AssignNumber();

            var location = s.Query<ProductLocation>().FirstOrDefault(l => l.IsDiscrepancies);
            if (location != null)
            {
                adjustment.ProductLocation = location;
            }
            return adjustment;
        }

        private Guid _gid = Guid.NewGuid();

        public Guid Gid
        {
            get => _gid;
            set => SetPropertyValue(nameof(Gid), ref _gid, value);
        }

        [Persistent("productLocationId")]
        public ProductLocation ProductLocation
        {
            get => _productLocation;
            set => SetPropertyValue<ProductLocation>(nameof(ProductLocation), ref _productLocation, value);
        }

        /// <summary>
        /// A stored null is read as version 1 by UpgradeModelVersion, so a record with no version
        /// goes through every upgrade step.
        /// </summary>
        private int? _modelVersion = CurrentModelVersion;

        public int? ModelVersion
        {
            get => _modelVersion;
            set => SetPropertyValue(nameof(ModelVersion), ref _modelVersion, value);
        }

        private ProductInventoryAdjustmentStatus _status;

        public ProductInventoryAdjustmentStatus Status 
        {
            get => _status;
            set => SetPropertyValue(nameof(Status), ref _status, value);
        }

        /// <summary>
        /// With this default, an adjustment created without choosing a type can neither take
        /// details through CanAddDetails nor be posted.
        /// </summary>
        private ProductInventoryAdjustmentType _type = ProductInventoryAdjustmentType.legacy;

        public ProductInventoryAdjustmentType Type
        {
            get => _type;
            set => SetPropertyValue(nameof(Type), ref _type, value);
        }

        private bool _inventoryImpactNotLogged;

        /// <summary>
        /// When true, OnSaving and CreateProposedInventoryRecords write no logs and
        /// GetCurrentImpact returns nothing; UpgradeFromModelVersion2 sets it for migrated records.
        /// </summary>
        public bool InventoryImpactNotLogged
        {
            get => _inventoryImpactNotLogged;
            set => SetPropertyValue(nameof(InventoryImpactNotLogged), ref _inventoryImpactNotLogged, value);
        }

        private string _number;

        public string Number
        {
            get => _number;
            set => SetPropertyValue(nameof(Number), ref _number, value);
        }

        /// <summary>
        /// Holds the log rows that CreateProposedInventoryRecords adds. They are passed to the log
        /// creator as the existing logs and are the source the version 3 upgrade uses to rebuild
        /// details.
        /// </summary>
        [Association("ProductInventoryAdjustmentPIL", typeof(ProductInventoryLog))]
        [Delayed]
        public XPCollection<ProductInventoryLog> inventoryLogs
        {
            get { return GetCollection<ProductInventoryLog>(nameof(inventoryLogs)); }
        }

        private InventoryTask _inventoryTask;

        /// <summary>
        /// The inventory task is deprecated; this is kept for historical reference.
        /// </summary>
        [Persistent("inventoryTaskId")]
        [Association("InventoryTaskAdjustments")]
        public InventoryTask InventoryTask
        {
            get => _inventoryTask;
            set => SetPropertyValue(nameof(InventoryTask), ref _inventoryTask, value);
        }

        private InventoryAudit _inventoryAudit;

        [Persistent("inventoryAuditId")]
        [Association("InventoryAuditAdjustments")]
        public InventoryAudit InventoryAudit
        {
            get => _inventoryAudit;
            set => SetPropertyValue(nameof(InventoryAudit), ref _inventoryAudit, value);
        }

        private ReceivedOrder _receiveOrder;

        [Persistent("receiveOrderId")]
        public ReceivedOrder ReceiveOrder
        {
            get => _receiveOrder;
            set => SetPropertyValue(nameof(ReceiveOrder), ref _receiveOrder, value);
        }

        private bool _isInternalMove;

        /// <summary>
        /// CalculateTotals sets this to true only when every product's net quantity change is zero,
        /// as in a pure move between locations; move adjustments can only be posted while it is
        /// true.
        /// </summary>
        public bool IsInternalMove
        {
            get => _isInternalMove;
            set => SetPropertyValue(nameof(IsInternalMove), ref _isInternalMove, value);
        }

        private bool _isPosted;

        public bool IsPosted
        {
            get => _isPosted;
            set => SetPropertyValue(nameof(IsPosted), ref _isPosted, value);
        }

        private DateTime? _postedDate;

        public DateTime? PostedDate
        {
            get => _postedDate;
            set => SetPropertyValue(nameof(PostedDate), ref _postedDate, value);
        }

        /// <summary>
        /// Set only by CalculateTotals, which counts a product once, after netting its on-hand and
        /// reserved changes across all of its detail lines and locations.
        /// </summary>
        private int _uniqueProductsOut;

        /// <summary>
        /// Refers to the number of distinct products that have a negative qty.
        /// </summary>
        public int UniqueProductsOut
        {
            get => _uniqueProductsOut;
            set => SetPropertyValue(nameof(UniqueProductsOut), ref _uniqueProductsOut, value);
        }

        private int _uniqueProductsIn;

        /// <summary>
        /// Refers to the number of distinct products that have a positive quantity.
        /// </summary>
        public int UniqueProductsIn
        {
            get => _uniqueProductsIn;
            set => SetPropertyValue(nameof(UniqueProductsIn), ref _uniqueProductsIn, value);
        }

        /// <summary>
        /// Refers to the number of units removed or "out" of the system.
        /// </summary>
        private int _totalQtyOut;

        public int TotalQtyOut
        {
            get => _totalQtyOut;
            set => SetPropertyValue(nameof(TotalQtyOut), ref _totalQtyOut, value);
        }

        /// <summary>
        /// Refers to the number of units added or "in" to the system.
        /// </summary>
        private int _totalQtyIn;

        public int TotalQtyIn
        {
            get => _totalQtyIn;
            set => SetPropertyValue(nameof(TotalQtyIn), ref _totalQtyIn, value);
        }

        /// <summary>
        /// Refers to the sum of (CURRENT) Cost * Qty regardless if Added or Removed from the system.
        /// </summary>
        private decimal _totalCost;

        /// <summary>
        /// CalculateTotals adds cost times each product's signed net quantity, so removals
        /// subtract. For example, +4 of a product costing 2 and -1 of one costing 10 gives 8 - 10 =
        /// -2.
        /// </summary>
        public decimal TotalCost
        {
            get => _totalCost;
            set => SetPropertyValue(nameof(TotalCost), ref _totalCost, value);
        }

        /// <summary>
        /// Refers to the sum of (CURRENT) Price * Qty regardless if Added or Removed from the system.
        /// </summary>
        private decimal _totalRetail;

        public decimal TotalRetail
        {
            get => _totalRetail;
            set => SetPropertyValue(nameof(TotalRetail), ref _totalRetail, value);
        }

        [Association("ProductInventoryAdjustmentDetails")]
        public XPCollection<ProductInventoryAdjustmentDetail> Details
        {
            get { return GetCollection<ProductInventoryAdjustmentDetail>(nameof(Details)); }
        }

        /// <summary>
        /// Writes two lines for the same product: -qtyToMove at the source and +qtyToMove at the
        /// destination. Moving 5 from A to B gives -5 at A and +5 at B, which net to zero in
        /// CalculateTotals. A qtyToMove of 0 creates lines that CheckIfCanPost rejects.
        /// </summary>
        public void AddMove(Product product, ProductLocation fromLocation, ProductLocation destinationLocation,
            int qtyToMove)
        {
            var det1 = new ProductInventoryAdjustmentDetail(this.Session)
            {
                Product = product,
                ProductLocation = fromLocation,
                QtyOnHandAdjustment = (qtyToMove * -1),
            };

            var det2 = new ProductInventoryAdjustmentDetail(this.Session)
            {
                Product = product,
                ProductLocation = destinationLocation,
                QtyOnHandAdjustment = qtyToMove,
            };

            this.Details.Add(det1);
            this.Details.Add(det2);
        }

        /// <summary>
        /// A single line whose sign sets the direction: a positive value adds stock at the location
        /// and a negative value removes it.
        /// </summary>
        public void AddAdjustment(Product product, ProductLocation location, int qtyAdjustment)
        {
            this.Details.Add(new ProductInventoryAdjustmentDetail(this.Session)
            {
                Product = product,
                ProductLocation = location,
                QtyOnHandAdjustment = qtyAdjustment,
            });
        }
        
        /// <summary>
        /// Details may be changed only on a draft that is not legacy; DeleteAllDetails relies on
        /// this check.
        /// </summary>
        public bool CanAddDetails()
        {
            if (this.Status != ProductInventoryAdjustmentStatus.draft)
            {
                return false;
            }

            if (this.Type == ProductInventoryAdjustmentType.legacy)
            {
                return false;
            }

            return true;
        }

        public bool CanPost() => CheckIfCanPost().Item1;
        
        /// <summary>
        /// Returns the first failed rule along with its message, or (true, null). Calling it has a
        /// side effect: CalculateTotals runs once the basic detail checks pass, so the totals and
        /// IsInternalMove are refreshed before the move check reads IsInternalMove.
        /// </summary>
        public (bool, string) CheckIfCanPost()
        {
            if (IsPosted)
            {
                return (false, "Already Posted");
            }

            if (!Details.Any())
            {
                return (false, "No Detail Records");
            }

            if (Details.Any(d => d.QtyOnHandAdjustment == 0))
            {
                return (false, "Items with 0 qty are not allowed.");
            }

            if (Details.Any(d => d.Product == null))
            {
                return (false, "All details must have a product set");
            }

            CalculateTotals();

            if (Type == ProductInventoryAdjustmentType.legacy)
            {
                return (false, "Legacy adjustments cannot be posted");
            }

            // A move carries its locations on each line, so every detail needs one; all other
            // types are checked against the header ProductLocation instead.
            if (Type == ProductInventoryAdjustmentType.move)
            {
                if (!IsInternalMove)
                {
                    return (false, "Adjustment must be an internal move");
                }

                if (Details.Any(d => d.ProductLocation == null))
                {
                    return (false, "All details must have product location set");
                }
            }
            else if (ProductLocation == null)
            {
                return (false, "Product location must be set");
            }

            return (true, null);
        }

        /// <summary>
        /// Each step runs only if the version is still below its threshold, so a record runs every
        /// step from its version upward. A version 1 record gets its totals computed, then is
        /// marked as a posted legacy record, then is given details and a number and ends at 4. A
        /// version 4 record is left as it is.
        /// </summary>
        public void UpgradeModelVersion()
        {
            if ((this.ModelVersion ?? 1) < 2)
            {
                this.CalculateTotals();
                this.ModelVersion = 2;
            }

            if ((this.ModelVersion ?? 1) < 3)
            {
                UpgradeFromModelVersion2();
                this.ModelVersion = 3;
            }

            if ((this.ModelVersion ?? 1) < 4)
            {
                UpgradeFromModelVersion3();
            }
        }

        /// <summary>
        /// The record ends as posted legacy with its impact not logged, so GetCurrentImpact returns
        /// nothing for it and OnSaving writes no logs for it.
        /// </summary>
        public void UpgradeFromModelVersion2()
        {
            // We are ending the coding for tracking Inventory Impact on the ProductInventoryAdjustment records.
            // By setting these to IsPosted = true & Posted Date = createdTime, they should be ignored from now on.
            Type = ProductInventoryAdjustmentType.legacy;
            InventoryImpactNotLogged = true;
            
            IsPosted = true;
            // The posted date falls back from createdTime to modifiedTime and then to 1 January
            // 2000. When both times are before that date, as with default DateTime values, the
            // result is 1 January 2000.
            var postedDate = createdTime;
            if (postedDate < new DateTime(2000, 1, 1)) postedDate = modifiedTime;
            if (postedDate < new DateTime(2000, 1, 1)) postedDate = new DateTime(2000, 1, 1);
            PostedDate = postedDate;
            Status = ProductInventoryAdjustmentStatus.posted;

            ModelVersion = 3;
        }

        /// <summary>
        /// Converts undefined types to legacy, rebuilds details for legacy records that have none,
        /// assigns a number if the record has none, and stamps version 4.
        /// </summary>
        public void UpgradeFromModelVersion3()
        {
            if (Type == ProductInventoryAdjustmentType.undefined)
            {
                Type = ProductInventoryAdjustmentType.legacy;
            }

            if (Type == ProductInventoryAdjustmentType.legacy && !Details.Any())
            {
                // Only posted logs are used. They are grouped by product and location, and each
                // group becomes one detail with its four quantities summed; posted logs of +3 and
                // -1 for the same product and location give one detail of +2.
                foreach (var impact in this.inventoryLogs.Where(l => l.posted).GroupBy(l => new {l.product, l.productLocation}))
                {
                    this.Details.Add(new ProductInventoryAdjustmentDetail(this.Session)
                    {
                        Product = impact.Key.product,
                        ProductLocation = impact.Key.productLocation,
                        QtyOnHandAdjustment = impact.Sum(l => l.qtyOnHand),
                        QtyOnHandReservedAdjustment = impact.Sum(l => l.qtyOnHandReserved),
                        QtyOnOrderAdjustment = impact.Sum(l => l.qtyOnOrder),
                        QtyOnOrderReservedAdjustment = impact.Sum(l => l.qtyOnOrderReserved),
                        ProductInventoryAdjustment = this
                    });
                }
            }

            if (string.IsNullOrWhiteSpace(this.Number))
            {
                this.AssignNumber();
            }

            ModelVersion = 4;
        }

        /// <summary>
        /// Skips lines without a product and groups the rest by product across all locations,
        /// taking on-hand plus reserved-on-hand as the net. With -3 at A and +3 at B the net is 0
        /// and adds nothing. A single +4 line at cost 2 gives TotalCost 8, TotalQtyIn 4 and
        /// UniqueProductsIn 1. With no details, everything is zero.
        /// </summary>
        public void CalculateTotals()
        {
            var summarized = Details.Where(ia => ia.Product != null).GroupBy(ia => ia.Product)
                .Select(x => new { product = x.Key
                                   , qtyOnHand = x.Sum(y => y.QtyOnHandAdjustment) + x.Sum(y => y.QtyOnHandReservedAdjustment) })
                .ToList();

            decimal totalCost = default;
            decimal totalRetail = default;
            int totalOut = 0;
            int totalIn = 0;

            foreach (var adjustment in summarized)
            {
                totalCost += adjustment.product.cost * adjustment.qtyOnHand;
                totalRetail += adjustment.product.price * adjustment.qtyOnHand;

                totalOut += adjustment.qtyOnHand < 0 ? adjustment.qtyOnHand * -1 : 0;
                totalIn += adjustment.qtyOnHand > 0 ? adjustment.qtyOnHand : 0;
            }

            TotalQtyIn = totalIn;
            TotalQtyOut = totalOut;

            TotalCost = totalCost;
            TotalRetail = totalRetail;

            UniqueProductsOut = summarized.Count(g => g.qtyOnHand < 0);
            UniqueProductsIn = summarized.Count(g => g.qtyOnHand > 0);

            // Any nonzero total means stock entered or left overall, so the adjustment is not an
            // internal move; only an all-zero result, including the empty case, sets it to true.
            if (totalCost != 0 || totalRetail != 0 || TotalQtyOut != 0 || TotalQtyIn != 0 || UniqueProductsIn != 0 ||
                UniqueProductsOut != 0)
            {
                this.IsInternalMove = false;
                return;
            }

            this.IsInternalMove = true;
        }

        /// <summary>
        /// Throws if a number is already present. Otherwise the number is "ADJ-" plus a code for
        /// the type, followed by the local time as yyyyMMddHHmmss; an orderReceive adjustment gets
        /// "ADJ-20-" and then 14 digits.
        /// </summary>
        public void AssignNumber()
        {
            if (!string.IsNullOrEmpty(Number))
            {
                throw new InvalidOperationException("Already has number assigned.");
            }

            var number = "ADJ-";

            switch (Type)
            {
                case ProductInventoryAdjustmentType.legacy:
                    number += "001-";
                    break;
                case ProductInventoryAdjustmentType.move:
                    // Here the number is assigned rather than appended to, so moves start with
                    // "MVA-10-" instead of "ADJ-".
                    number = "MVA-10-";
                    break;
                case ProductInventoryAdjustmentType.orderReceive:
                    number += "20-";
                    break;
                case ProductInventoryAdjustmentType.orderShip:
                    number += "30-";
                    break;
                case ProductInventoryAdjustmentType.orderReserve:
                    number += "31-";
                    break;
                case ProductInventoryAdjustmentType.orderRelease:
                    number += "32-";
                    break;
                case ProductInventoryAdjustmentType.orderCancel:
                    number += "33-";
                    break;
                case ProductInventoryAdjustmentType.undefined:
                    number += "00-";
                    break;
                case ProductInventoryAdjustmentType.orderReceiveUndo:
                    number += "21-";
                    break;
                // Any Type value not listed above makes the numbering fail.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            number += DateTime.Now.ToString("yyyyMMddHHmmss");
            Number = number;
        }

        /// <summary>
        /// Returns nothing until the adjustment is posted, and never returns anything for unlogged,
        /// legacy or undefined records. Otherwise it folds the details into one entry per product
        /// id and effective-location id and sums the four quantity changes. For example, +2 and +3
        /// for the same product and location give one entry of +5.
        /// </summary>
        public IEnumerable<InventoryImpact> GetCurrentImpact()
        {
            var res = new List<InventoryImpact>();

            if (!IsPosted) return res;
            if (InventoryImpactNotLogged) return res;
            if (this.Type == ProductInventoryAdjustmentType.legacy) return res;
            if (this.Type == ProductInventoryAdjustmentType.undefined) return res;

            foreach (var det in this.Details)
            {
                var impact = res.FirstOrDefault(p => p.Product.id == det.Product.id
                                                     // We need to account nulls in productLocation.
                                                     && p.ProductLocation.id == det.EffectiveProductLocation().id);
                if (impact == null)
                {
                    impact = new InventoryImpact()
                    {
                        Product = det.Product,
                        ProductLocation = det.EffectiveProductLocation(),
                    };
                    res.Add(impact);
                }

                impact.QtyOnHand += det.QtyOnHandAdjustment;
                impact.QtyOnHandReserved += det.QtyOnHandReservedAdjustment;
                impact.QtyOnOrder += det.QtyOnOrderAdjustment;
                impact.QtyOnOrderReserved += det.QtyOnOrderReservedAdjustment;
            }

            return res;
        }

        /// <summary>
        /// Hands the current impact and the logs already attached to this adjustment to
        /// InventoryLogCreator, which decides which records to propose.
        /// </summary>
        public IEnumerable<ProposedInventoryRecord> GetProposedInventoryRecords()
        {
            var invLogCreator = new InventoryLogCreator();

            return
                invLogCreator.GetProposedLogRecords(GetCurrentImpact(), this.inventoryLogs);
        }

        /// <summary>
        /// Each proposed record becomes a posted manualAdjustment log linked to this adjustment and
        /// stamped with the local time. Because GetCurrentImpact is empty until posting, drafts
        /// produce no logs.
        /// </summary>
        public void CreateProposedInventoryRecords()
        {
            if (InventoryImpactNotLogged)
            {
                return;
            }

            foreach (var record in GetProposedInventoryRecords())
            {
                var invLog = new ProductInventoryLog(this.Session)
                {
                    productInventoryAdjustment = this,
                    adjustmentType = ProductInventoryLog.InventoryAdjustmentType.manualAdjustment,
                    product = record.Product,
                    productLocation = record.ProductLocation,
                    qtyOnHand = record.QtyOnHand,
                    qtyOnHandReserved = record.QtyOnHandReserved,
                    qtyOnOrder = record.QtyOnOrder,
                    qtyOnOrderReserved = record.QtyOnOrderReserved,
                    posted = true,
                    createdTime = DateTime.Now
                };

                this.inventoryLogs.Add(invLog);
            }
        }

        /// <summary>
        /// Runs on every save, after the base logic. Logs are created first, and totals are then
        /// recalculated, so stored totals always match the details at save time.
        /// </summary>
        protected override void OnSaving()
        {
            base.OnSaving();

            if (!InventoryImpactNotLogged)
            {
                switch (Type)
                {
                    case ProductInventoryAdjustmentType.legacy:
                    case ProductInventoryAdjustmentType.undefined:
                        // We don't log this type to inventory.
                        break;
                    
                    default: CreateProposedInventoryRecords();
                        break;
                }
            }

            this.CalculateTotals();
        }

        /// <summary>
        /// The replication interface's untyped call forwards to the typed mapping below.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return this.AsCharmObject();
        }

        /// <summary>
        /// References to related objects are sent as their ids, with null when unset; ReceiveOrder
        /// is sent as InventoryOrderMasterId, and each detail is mapped with its own id and
        /// quantities.
        /// </summary>
        public StoreProductInventoryAdjustmentDto AsCharmObject()
        {
            return new StoreProductInventoryAdjustmentDto()
            {
                IsInternalMove = IsInternalMove,
                TotalQtyOut = TotalQtyOut,
                TotalQtyIn = TotalQtyIn,
                TotalCost = TotalCost,
                TotalRetail = TotalRetail,
                ModifiedTime = modifiedTime.AsRepV3DateTime(),
                CreatedTime = createdTime.AsRepV3DateTime(),
                Comments = this.comments,
                CreatedByMasterId = this.createdBy?.id,
                InventoryTaskMasterId = this.InventoryTask?.id,
                MasterId = this.id,
                ModifiedByMasterId = this.modifiedBy?.id,
                Type = this.Type,
                Status = this.Status,
                Gid = this.Gid,
                InventoryAuditMasterId = this.InventoryAudit?.id,
                PostedDate = this.PostedDate.AsRepV3DateTime(),
                ModelVersion = this.ModelVersion,
                Number = this.Number,
                InventoryImpactNotLogged = this.InventoryImpactNotLogged,
                InventoryOrderMasterId = this.ReceiveOrder?.id,
                IsPosted = this.IsPosted,
                ProductLocationMasterId = this.ProductLocation?.id,
                UniqueProductsIn = UniqueProductsIn,
                UniqueProductsOut = UniqueProductsOut,
                Details = this.Details.Select(d => new StoreProductInventoryAdjustmentDetailDto()
                {
                    MasterId = d.id,
                    QtyOnHandAdjustment = d.QtyOnHandAdjustment,
                    QtyOnHandReservedAdjustment = d.QtyOnHandReservedAdjustment,
                    QtyOnOrderAdjustment = d.QtyOnOrderAdjustment,
                    QtyOnOrderReservedAdjustment = d.QtyOnOrderReservedAdjustment,
                    ProductLocationMasterId = d.ProductLocation?.id,
                    ProductMasterId = d.Product?.id,
                }).ToArray()
            };
        }

        /// <summary>
        /// Validation also recalculates totals. A failure throws with the reason from
        /// CheckIfCanPost; success sets the status, the local posted time and IsPosted. Inventory
        /// logs are written later, when OnSaving runs.
        /// </summary>
        public void Post()
        {
            var postCheck = CheckIfCanPost();
            if (!postCheck.Item1)
            {
                throw new InvalidOperationException($"Cannot post -> {postCheck.Item2}");
            }

            Status = ProductInventoryAdjustmentStatus.posted;
            this.PostedDate = DateTime.Now;
            IsPosted = true;
        }

        /// <summary>
        /// Allowed only while details can be added. The collection is copied to an array first, so
        /// removing items does not change the sequence being iterated; each detail is unlinked and
        /// then deleted.
        /// </summary>
        public void DeleteAllDetails()
        {
            if (!CanAddDetails()) throw new InvalidOperationException();

            this.Details
                .ToArray()
                .ForEach(adj => {

                    Details.Remove(adj);
                    adj.Delete();
                });
        }
    }
}
