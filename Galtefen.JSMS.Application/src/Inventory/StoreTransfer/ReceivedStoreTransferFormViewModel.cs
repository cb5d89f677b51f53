using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.CloudData;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Amazon.SimpleNotificationService.Model;

namespace Galtefen.JSMS.Application.Inventory.StoreTransfer
{
    public class ReceivedStoreTransferFormViewModel : INotifyPropertyChanged
    {
        private readonly AppSession _appSession;
        private readonly SystemSettingsRepository _settingsRepository;
        private readonly CloudStoreDataService _cloudStoreDataService;
        private readonly InterStoreTransferService _interStoreTransferService;
        private UnitOfWork _unitOfWork;
        private ReceivedOrder _storeTransferOrder;
        
        public ReceivedStoreTransferFormViewModel(IAppSession appSession, SystemSettingsRepository settingsRepository, CloudStoreDataService cloudStoreDataService, InterStoreTransferService interStoreTransferService)
        {
            _appSession = (AppSession)appSession;
            _settingsRepository = settingsRepository;
            _cloudStoreDataService = cloudStoreDataService;
            _interStoreTransferService = interStoreTransferService;
            
            // Create new UnitOfWork
            _unitOfWork = _appSession.BeginUnitOfWork();
            
            // Updates view on save
            _unitOfWork.AfterBeginTransaction += (sender, args) =>
            {
                // Transactions can begin before LoadExisting sets the order, and UpdateFromModel
                // reads the order without a null check.
                if (StoreTransferOrder == null) return;
                UpdateFromModel();
            };
        }

        public UnitOfWork UnitOfWork
        {
            get
            {
                return _unitOfWork;
            }
            set
            {
                _unitOfWork = value;
            }
        }

        public ReceivedOrder StoreTransferOrder
        {
            get
            {
                return _storeTransferOrder;
            }
            private set
            {
                _storeTransferOrder = value;
            }
        }
        
        private bool _isCostVisible;
        
        public bool IsCostVisible
        {
            get
            {
                return _isCostVisible;
            }
            set
            {
                SetField(ref _isCostVisible, value);
            }
        }
        
        private bool _canSave;

        public bool CanSave
        {
            get
            {
                return _canSave;
            }
            set
            {
                SetField(ref _canSave, value);
            }
        }

        private bool _canSubmit;

        public bool CanSubmit
        {
            get
            {
                return _canSubmit;
            }
            set
            {
                SetField(ref _canSubmit, value);
            }
        }

        private bool _canEdit;

        public bool CanEdit
        {
            get
            {
                return _canEdit;
            }
            set
            {
                SetField(ref _canEdit, value);
            }
        }
        
        private bool _showAdjustmentColumns;

        public bool ShowAdjustmentColumns
        {
            get
            {
                return _showAdjustmentColumns;
            }
            set
            {
                SetField(ref _showAdjustmentColumns, value);
            }
        }
        
        private ProductInventoryAdjustment _adjustment;
        
        public ProductInventoryAdjustment Adjustment
        {
            get
            {
                return _adjustment;
            }
            set
            {
                SetField(ref _adjustment, value);                
            }
        }

        private bool _canReceiveAll;
        
        public bool CanReceiveAll
        {
            get
            {
                return _canReceiveAll;
            }
            set
            {
                SetField(ref _canReceiveAll, value);
            }
        }

        /// <summary>
        /// Loads an existing received order and subscribes to its changes so the view state is kept up to date.
        /// </summary>
        /// <param name="id"></param>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="NotFoundException"></exception>
        public void LoadExisting(int id)
        {
            // A view model holds one order for its lifetime. A second load would leave the first
            // order's event handlers attached.
            if (_storeTransferOrder != null) throw new InvalidOperationException("Already have a transfer order.");
            
            StoreTransferOrder = UnitOfWork.Query<ReceivedOrder>().FirstOrDefault(ro => ro.id == id);
            
            if(StoreTransferOrder == null) throw new NotFoundException($"StoreTransferOrder order with id {id} was not found");
            
            // Refresh cost for orders that are not yet submitted
            if (!StoreTransferOrder.isSubmitted)
            {
                // Only unsubmitted orders are recosted, so submitted orders keep the cost recorded
                // when they were received.
                StoreTransferOrder.UpdateCost();
            }
            
            // Update UI when model changes
            StoreTransferOrder.PropertyChanged += (sender, args) =>
            {
                UpdateFromModel();
            };
            
            // Update UI when list items change
            StoreTransferOrder.receivedOrderDetails.ListChanged += (sender, args) =>
            {
                UpdateFromModel();
            };
        }
        
        public async Task InitializeAfterLoad(CancellationToken token = default)
        {
            // Check cost security
            if (_appSession.secCheck(SecDefs.SYSTEM_COSTANDPROFIT) && _appSession.secCheck(SecDefs.SYSTEM_COSTANDPROFIT_RECEIVESTORETRANSFER))
            {
                IsCostVisible = true;
            }
            else
            {
                IsCostVisible = false;
            }
                        
            // If coming from cloud mobile device then will not have calculations since detail lines are transferred last.
            StoreTransferOrder.AutoCalculateTotals = true;
            
            // Updates view on save
            UnitOfWork.AfterBeginTransaction += (sender, args) =>
            {
                // This handler runs together with the one added in the constructor, so each
                // transaction start calls UpdateFromModel twice.
                UpdateFromModel();
            };
            
            // Sets the initial edit, save and submit state before the user makes any change.
            UpdateFromModel();
        }
        
        public void UpdateFromModel()
        {
            // Adjustment columns appear only for a submitted order flagged ReceiveAllAndAdjust.
            // The block below may override this once the adjustment is found.
            ShowAdjustmentColumns = StoreTransferOrder.ReceiveAllAndAdjust && StoreTransferOrder.isSubmitted;
            CanEdit = !StoreTransferOrder.isSubmitted;
            // Save stays enabled only while the unit of work holds uncommitted changes. After a
            // commit it turns false until the next edit opens a transaction.
            CanSave = UnitOfWork.InTransaction;
            CanSubmit = !StoreTransferOrder.isSubmitted;
            CanReceiveAll = CanEdit;

            if (StoreTransferOrder.isSubmitted || StoreTransferOrder.isVoided)
            {
                if (StoreTransferOrder.ReceiveAllAndAdjust)
                {
                    // Matches the adjustment to this receipt through its ReceiveOrder link.
                    // FirstOrDefault returns null when none exists, and then the adjustment
                    // columns keep the value set above.
                    Adjustment = UnitOfWork.Query<ProductInventoryAdjustment>().FirstOrDefault(p => p.ReceiveOrder.id == StoreTransferOrder.id);

                    if (Adjustment != null)
                    {
                        var remainingDetails = Adjustment.Details.ToList();
                        foreach (var det in StoreTransferOrder.receivedOrderDetails)
                        {
                            // Rebuilds per-line display values from the posted adjustment.
                            // Each line takes the next unused adjustment line for its product, in
                            // order, so a product listed twice is not counted twice.
                            var matched = remainingDetails.FirstOrDefault(p => p.Product == det.product);
                            remainingDetails.Remove(matched);
                            det.QtyAdjusted = matched?.QtyOnHandAdjustment ?? 0;
                            // ActuallyReceived adds the adjustment back onto qtyreceived. With 10
                            // ordered and 8 received, submit stored qtyreceived as 10 and adjusted
                            // -2, so this shows 8 again.
                            det.ActuallyReceived = det.QtyAdjusted.GetValueOrDefault() + det.qtyreceived;
                        }
                        
                        ShowAdjustmentColumns = true;
                        // Returns early so the reset in the else branch never clears a found
                        // adjustment.
                        return;
                    }
                }                
                else
                {
                    ShowAdjustmentColumns = false;
                    Adjustment = null;
                }
            }
        }
        
        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
        
        #region SetField/OnPropertyChanged

        /// <summary>
        /// Provides a notification that a property has changed. It may also contain the name or path to the property that changed.
        /// </summary>
        /// <param name="propertyName">If omitted in the calling method using the CallerMemberNameAttribute attribute it will be added
        /// by the compiler</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Updates the value of a member and raises a PropertyChanged event. Once updated the OnPropertyChanged method is
        /// called from where the PropertyChanged event can then be raised.
        /// </summary>
        /// <typeparam name="T">The type of the property being updated.</typeparam>
        /// <param name="field">A reference to the field being updated.</param>
        /// <param name="value">The value to update the field to.</param>
        /// <param name="propertyName">The name or path of the property that has been changed. CallerMemberName can be used to set
        /// this automatically.</param>
        /// <returns></returns>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Equal values raise no PropertyChanged, so repeated UpdateFromModel calls do not
            // trigger redundant UI refreshes.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion

        public void Save()
        {
            // WillSave must run before the commit so the order's pre-save logic is included in the
            // saved data.
            StoreTransferOrder.WillSave();
            UnitOfWork.CommitChanges();
        }

        public async Task Submit()
        {
            // Updates inventory and voids transfer order in calling store
            await _interStoreTransferService.ReceivedOrderOnStore(StoreTransferOrder);

            // The setting defaults to false. When it is off, the order is always flagged as having
            // no adjustment.
            if (_appSession.settings.system.getSettingAsBool("system.inventoryorders.storetransfersin.createadjustments", false))
            {
                // If any of detail lines do not equal to qty ordered then create inventory adjustment
                if (StoreTransferOrder.receivedOrderDetails.Any(rd => rd.qtyreceived != rd.qtyordered))
                {
                    // Flag as having an auto-created inventory adjustment. This flag will prompt the new button to appear
                    StoreTransferOrder.ReceiveAllAndAdjust = true;
                    
                    // Prevent multiple adjustments for the same receive order
                    if (UnitOfWork.Query<ProductInventoryAdjustment>().Any(pia=> pia.ReceiveOrder.id == StoreTransferOrder.id)) throw new InvalidOperationException("Already has an adjustment.");
       
                    // Create an inventory adjustment to bring everything to par so that nothing is left behind.
                    var adjustment = new ProductInventoryAdjustment(UnitOfWork)
                    {
                        ReceiveOrder = StoreTransferOrder, // <---------- Linkage to receive order for button later on.
                        Number = StoreTransferOrder.roNumber,
                        Type = ProductInventoryAdjustmentType.StoreTransferAdjustment,
                        ProductLocation = StoreTransferOrder.location,
                        comments = StoreTransferOrder.comments
                    };
                    
                    // Go through all lines that were not fully received and then create adjustments
                    foreach (var p in StoreTransferOrder.receivedOrderDetails.Where(rod=> rod.qtyreceived != rod.qtyordered))
                    {
                        // Each adjustment line carries received minus ordered: 8 received of 10
                        // ordered gives -2, and 12 received of 10 ordered gives +2.
                        adjustment.Details.Add(new ProductInventoryAdjustmentDetail(UnitOfWork)
                        {
                           Product = p.product,
                           QtyOnHandAdjustment  = p.qtyreceived - p.qtyordered
                        });

                        // The received quantity is reset to the ordered quantity after the
                        // adjustment line is built, so the receipt books the full order and the
                        // adjustment alone carries the shortfall or overage.
                        p.qtyreceived = p.qtyordered;
                    }
                    
                    // Post the adjustment to update inventory
                    adjustment.Post();                    
                }
            }
            else
            {
                StoreTransferOrder.ReceiveAllAndAdjust = false;
            }
            
            // Recalculate before saving
            StoreTransferOrder.CalculateTotals();
            
            // Mark as received
            StoreTransferOrder.SetStoreTransferAsReceived();
             
            // Final save of order
            StoreTransferOrder.WillSave();
            // A single commit persists the receipt, the flag and the adjustment together.
            UnitOfWork.CommitChanges();
        }
    }
}
