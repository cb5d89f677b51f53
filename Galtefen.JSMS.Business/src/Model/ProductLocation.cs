/*
 * Product location record that is replicated to slave stores as StoreProductLocationDto. Its
 * scalar settings go through SetPropertyValue so XPO tracks changes. AsCharmObject flattens those
 * settings plus the audit fields into the DTO, and UpdateFromCharmObject writes the editable
 * subset back from an incoming DTO. Owned per-product level rows hang off ProductLevels, and
 * IsDamagedPieces asks the database whether a ProductLocationDefault names this location as the
 * damaged-pieces default.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.JSMS.Business.Model
{
    public class ProductLocation : BaseBOWithGid, IIdentifiedByGid, IRepV3RootEntityReplicatedToSlave<StoreProductLocationDto>
    {
        public ProductLocation(Session s) : base(s)
        {
        }

        private string _description;
        public string description
        {
            get { return _description; }
            // SetPropertyValue passes the old and new value to XPO so the object is marked changed
            // and the value is saved; writing the backing field directly would bypass that.
            set { SetPropertyValue("description", ref _description, value); }
        }

        private bool _isDisplay;

        public bool IsDisplay
        {
            get { return _isDisplay; }
            set { SetPropertyValue("IsDisplay", ref _isDisplay, value); }
        }


        private bool _isDiscrepancies;

        public bool IsDiscrepancies
        {
            get { return _isDiscrepancies; }
            set { SetPropertyValue("IsDiscrepancies", ref _isDiscrepancies, value); }
        }

        /// <summary>
        /// These zero and false initial values hold for a new location until a user or a replicated
        /// DTO sets them; the two flags above start as false by default as well.
        /// </summary>
        private int _batchPullPriority = 0;
        public int batchPullPriority
        {
            get { return _batchPullPriority; }
            set { SetPropertyValue("batchPullPriority", ref _batchPullPriority, value); }
        }

        private int _sortOrder = 0;
        public int sortOrder
        {
            get { return _sortOrder; }
            set { SetPropertyValue("sortOrder", ref _sortOrder, value); }
        }

        private bool _isSellable = false;
        public bool isSellable
        {
            get { return _isSellable; }
            set { SetPropertyValue("isSellable", ref _isSellable, value); }
        }

        private bool _webInventory = false;
        public bool webInventory
        {
            get { return _webInventory; }
            set { SetPropertyValue("webInventory", ref _webInventory, value); }
        }

        private bool _returnBin = false;
        public bool returnBin
        {
            get { return _returnBin; }
            set { SetPropertyValue("returnBin", ref _returnBin, value); }
        }

        /// <summary>
        /// Aggregated makes the level rows part of this location, so XPO deletes them together with
        /// it; GetList supplies the association list.
        /// </summary>
        [Aggregated, Association("productLocation_levels")]
        public IList<ProductProductLocationLevel> ProductLevels
        {
            get
            {
                return GetList<ProductProductLocationLevel>();
            }
        }

        [Association("ProductLocationProductInventoryLog"), DevExpress.Xpo.Delayed]
        public XPCollection<ProductInventoryLog> logItems
        {
            get
            {
                return null;
            }
        }

        #region  Checklist Counts
        /// <summary>
        /// Goal counts and goal day spans are plain integers with no range check in this class;
        /// they pass unchanged into the DTO and back out of it.
        /// </summary>
        private int _GoalCycleCounts;
        public int GoalCycleCounts
        {
            get { return _GoalCycleCounts; }
            set { SetPropertyValue("GoalCycleCounts", ref _GoalCycleCounts, value); }
        }

        private int _GoalCycleCountDays;
        public int GoalCycleCountDays
        {
            get { return _GoalCycleCountDays; }
            set { SetPropertyValue("GoalCycleCountDays", ref _GoalCycleCountDays, value); }
        }

        private int _GoalFullCounts;
        public int GoalFullCounts
        {
            get { return _GoalFullCounts; }
            set { SetPropertyValue("GoalFullCounts", ref _GoalFullCounts, value); }
        }

        private int _GoalFullCountDays;
        public int GoalFullCountDays
        {
            get { return _GoalFullCountDays; }
            set { SetPropertyValue("GoalFullCountDays", ref _GoalFullCountDays, value); }
        }
        #endregion

        public bool canDelete()
        {
            return logItems.Count == 0;
        }

        /// <summary>
        /// Creator and modifier go out as Gids, or null when unset. Times pass through
        /// DtoHelper.AsRepV3DateTime before being sent, and MasterId carries this record's database
        /// id.
        /// </summary>
        public StoreProductLocationDto AsCharmObject()
        {
            return new StoreProductLocationDto()
            {
                Gid = Gid,
                BatchPullPriority = batchPullPriority,
                Descrip = description,
                IsSellable = isSellable,
                ReturnBin = returnBin,
                SortOrder = sortOrder,
                WebInventory = webInventory,
                IsDiscrepancies = IsDiscrepancies,
                IsDisplay = IsDisplay,
                GoalCycleCountDays = GoalCycleCountDays,
                GoalFullCounts = GoalFullCounts,
                GoalCycleCounts = GoalCycleCounts,
                GoalFullCountDays = GoalFullCountDays,
                Comments = comments,
                CreatedBy = createdBy?.Gid,
                CreatedTime = DtoHelper.AsRepV3DateTime(createdTime),
                MasterId = id,
                ModifiedBy = modifiedBy?.Gid,
                ModifiedTime = DtoHelper.AsRepV3DateTime(modifiedTime)
            };
        }

        /// <summary>
        /// Runs a database query on each call and returns true when any ProductLocationDefault of
        /// type DamagedPieces points at this location's id, otherwise false.
        /// </summary>
        public bool IsDamagedPieces() {
            return Session.Query<ProductLocationDefault>().Any(p => p.location.id == id && p.type == DefaultLocationType.DamagedPieces);
        }

        /// <summary>
        /// Copies only the editable settings, each through its change-tracked setter; Gid, id,
        /// comments and the created/modified audit fields on this object are left as they are.
        /// </summary>
        public void UpdateFromCharmObject(StoreProductLocationDto dto)
        {
            batchPullPriority = dto.BatchPullPriority;
            description = dto.Descrip;
            isSellable = dto.IsSellable;
            returnBin = dto.ReturnBin;
            sortOrder = dto.SortOrder;
            webInventory = dto.WebInventory;
            IsDiscrepancies = dto.IsDiscrepancies;
            IsDisplay = dto.IsDisplay;
            GoalCycleCounts = dto.GoalCycleCounts;
            GoalCycleCountDays = dto.GoalCycleCountDays;
            GoalFullCounts = dto.GoalFullCounts;
            GoalFullCountDays = dto.GoalFullCountDays;
        }

        #region IRepV3EntityReplicatedToSlave
        /// <summary>
        /// The explicit implementation hands the untyped replication interface the same DTO that
        /// the typed method builds.
        /// </summary>
        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }
        #endregion
    }
}
