/*
 * Backs a screen that creates or edits an outgoing store transfer, held as a ReceivedOrder of type
 * TransferOut inside one XPO UnitOfWork opened in the constructor. A caller first either creates a
 * new order or loads one by id, and then awaits InitializeAfterLoad, which reads the order and so
 * must come second. Every change to the order, to its detail list, or a new transaction on the
 * unit of work reruns UpdateFromModel. UpdateFromModel maps the order's status and validation
 * result to the flags the view binds to. SetPickedUp sends the order through the transfer service
 * and, on a non-null result, marks it submitted and saves it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.CloudData;
using Galtefen.JSMS.Business.Services.CloudData;
using Galtefen.JSMS.Business.Services.Framework.Services;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.Import.ExcelClipboard;
using Galtefen.JSMS.Business.Services.InterStoreTransfers;
using Galtefen.JSMS.Business.Services.Products;

namespace Galtefen.JSMS.Application.Inventory.StoreTransfer;

public class AddStoreTransferScreenViewModel : INotifyPropertyChanged
{
    private readonly AppSession _appSession;
    private readonly SystemSettingsRepository _settingsRepository;
    private readonly CloudStoreDataService _cloudStoreDataService;
    private readonly InterStoreTransferService _interStoreTransferService;

    private UnitOfWork _unitOfWork;
    private ReceivedOrder _storeTransferOrder;

    private bool _isCostVisible;
    private bool _isStoreLookupEnabled = false;
    private bool _isStoreLookupInitializing;
    private bool _canSetPreparing;
    private bool _canSetReadyForPickup;
    private bool _canSetPickedUp;
    private bool _canSetCancelled;
    private bool _saveEnabled;
    private List<CloudStore> _stores;
    private string _statusText;
    private bool _isBusy;
    private bool _isDataEditable;
    private bool _canGenerateReport;
    private bool _canImportItems;

    public AddStoreTransferScreenViewModel(IAppSession appSession,
        SystemSettingsRepository settingsRepository,
        CloudStoreDataService cloudStoreDataService,
        InterStoreTransferService interStoreTransferService)
    {
        // The cast throws InvalidCastException if a different IAppSession implementation is passed
        // in.
        _appSession = (AppSession)appSession;
        _settingsRepository = settingsRepository;
        _cloudStoreDataService = cloudStoreDataService;
        _interStoreTransferService = interStoreTransferService;

        // This unit of work lasts for the screen's lifetime, and the order, its details and the
        // store query all live in it.
        _unitOfWork = _appSession.BeginUnitOfWork();

        // SaveEnabled depends on InTransaction, so the flags are recomputed when the first pending
        // change opens a transaction. The handler skips this until an order exists, because
        // UpdateFromModel reads it.
        UnitOfWork.AfterBeginTransaction += (sender, args) =>
        {
            if (StoreTransferOrder != null)
            {
                UpdateFromModel();
            }
        };
    }

    public UnitOfWork UnitOfWork
    {
        get => _unitOfWork;
        set => _unitOfWork = value;
    }

    public ReceivedOrder StoreTransferOrder
    {
        get => _storeTransferOrder;
        private set => _storeTransferOrder = value;
    }

    public bool IsCostVisible
    {
        get => _isCostVisible;
        set => SetField(ref _isCostVisible, value);
    }

    public bool IsStoreLookupEnabled
    {
        get => _isStoreLookupEnabled;
        set => SetField(ref _isStoreLookupEnabled, value);
    }

    public bool IsStoreLookupInitializing
    {
        get => _isStoreLookupInitializing;
        set => SetField(ref _isStoreLookupInitializing, value);
    }

    public bool CanSetPreparing
    {
        get => _canSetPreparing;
        set => SetField(ref _canSetPreparing, value);
    }

    public bool CanSetReadyForPickup
    {
        get => _canSetReadyForPickup;
        set => SetField(ref _canSetReadyForPickup, value);
    }

    public bool CanSetPickedUp
    {
        get => _canSetPickedUp;
        set => SetField(ref _canSetPickedUp, value);
    }

    public bool CanSetCancelled
    {
        get => _canSetCancelled;
        set => SetField(ref _canSetCancelled, value);
    }

    public bool SaveEnabled
    {
        get => _saveEnabled;
        set => SetField(ref _saveEnabled, value);
    }

    public string StatusText
    {
        get => _statusText;
        set => SetField(ref _statusText, value);
    }

    public bool IsBusy
    {
        get => _isBusy;
        set => SetField(ref _isBusy, value);
    }

    public bool IsDataEditable
    {
        get => _isDataEditable;
        set => SetField(ref _isDataEditable, value);
    }

    public bool CanGenerateReport
    {
        get => _canGenerateReport;
        set => SetField(ref _canGenerateReport, value);
    }

    public bool CanImportItems
    {
        get => _canImportItems;
        set => SetField(ref _canImportItems, value);
    }

    public List<CloudStore> Stores
    {
        get => _stores;
        set => SetField(ref _stores, value);
    }

    public async Task InitializeAfterLoad(bool forceReload = false, CancellationToken token = default)
    {
        // Cost is shown only when both permissions pass.
        if (_appSession.secCheck(SecDefs.SYSTEM_COSTANDPROFIT) &&
            _appSession.secCheck(SecDefs.SYSTEM_COSTANDPROFIT_SENDSTORETRANSFER))
        {
            IsCostVisible = true;
        }
        else
        {
            IsCostVisible = false;
        }
        
        IsStoreLookupEnabled = false;
        IsStoreLookupInitializing = true;

        // Sync failures are swallowed so the screen still loads with whatever stores are already
        // stored locally.
        try
        {
            await _cloudStoreDataService.SyncStoresIfNeeded(forceReload, token);
        }
        catch (Exception)
        {
        }

        // A submitted order lists inactive stores too, so a sent transfer still finds a
        // destination that was later deactivated. Otherwise only active stores are offered.
        var allStores = StoreTransferOrder.isSubmitted;

        var storeList = await UnitOfWork.Query<CloudStore>()
            .Where(s => s.IsActive || allStores)
            .ToListAsync(token);

        // Save later looks up the destination's code, name and international id in this list.
        Stores = storeList;

        IsStoreLookupEnabled = true;
        IsStoreLookupInitializing = false;

        StoreTransferOrder.AutoCalculateTotals = true;
        UpdateFromModel();
    }

    public enum ValidationResult
    {
        Success,
        ProductLocationIsRequired,
        DestinationStoreIsRequired,
        NoDetails,
        DetailsWithZeroQty
    }

    /// <summary>
    /// Validity is computed once, then each status sets the whole flag set. The flow runs NotSet
    /// (draft) → Preparing → Ready_For_Receiving → Submitted, and Cancelled can be reached from the
    /// first three. For example, a draft with a location and one line of qty 5 is valid, so
    /// CanSetPreparing is true; with qty 0 it stays false. Any other status leaves the flags as
    /// they were.
    /// </summary>
    public void UpdateFromModel()
    {
        var isValid = CanSave() == ValidationResult.Success;

        switch (StoreTransferOrder.status)
        {
            //Draft StoreTransfer order
            case ReceivedOrderStatus.NotSet:
                CanSetPreparing = isValid;
                CanSetReadyForPickup = false;
                CanSetPickedUp = false;
                CanSetCancelled = true;
                IsDataEditable = true;
                CanGenerateReport = false;
                // Import is offered only while the draft has no detail lines.
                CanImportItems = !StoreTransferOrder.receivedOrderDetails.Any();
                StatusText = "Draft";
                break;

            //Preparing receive order
            case ReceivedOrderStatus.Preparing:
                CanSetPreparing = false;
                // Moving to ready also needs a destination store id, which the validation itself
                // does not check.
                CanSetReadyForPickup = StoreTransferOrder.RefStoreMasterId.HasValue && isValid;
                CanSetPickedUp = false;
                CanSetCancelled = true;
                IsDataEditable = true;
                CanGenerateReport = false;
                CanImportItems = false;
                StatusText = "Preparing";
                break;

            //Ready for pickup receive order
            case ReceivedOrderStatus.Ready_For_Receiving:
                CanSetPreparing = false;
                CanSetReadyForPickup = false;
                CanSetPickedUp = isValid;
                CanSetCancelled = true;
                IsDataEditable = true;
                CanGenerateReport = false;
                CanImportItems = false;
                StatusText = "Ready For Pickup";
                break;

            //Picked up receive order
            case ReceivedOrderStatus.Submitted:
                CanSetPreparing = false;
                CanSetReadyForPickup = false;
                CanSetPickedUp = false;
                CanSetCancelled = false;
                CanImportItems = false;
                IsDataEditable = false;
                CanGenerateReport = true;
                StatusText = "Sent";
                break;
            
            //Cancelled receive order
            case ReceivedOrderStatus.Cancelled:
                CanSetPreparing = false;
                CanSetReadyForPickup = false;
                CanSetPickedUp = false;
                CanSetCancelled = false;
                IsDataEditable = false;
                CanGenerateReport = false;
                CanImportItems = false;
                StatusText = "Cancelled";
                break;
        }

        // Save is enabled only when there are uncommitted changes in an open transaction and the
        // order is valid.
        SaveEnabled = UnitOfWork.InTransaction && isValid;
    }

    /// <summary>
    /// Only one order may be attached per view model, and a second load or create throws. The order
    /// is fetched through this unit of work, so edits and commits apply to it.
    /// </summary>
    public void LoadExistingStoreTransferOutWithId(int id)
    {
        if (_storeTransferOrder != null) throw new InvalidOperationException("Already have a transfer order.");

        StoreTransferOrder = UnitOfWork.Query<ReceivedOrder>().FirstOrDefault(ro => ro.id == id);

        // A missing id throws the NotFoundException type from the SNS model namespace.
        if (StoreTransferOrder == null)
            throw new Amazon.SimpleNotificationService.Model.NotFoundException($"StoreTransferOrder order with id {id} was not found");

        // Cost is refreshed only for unsubmitted orders, so sent orders keep their stored costs.
        if (!StoreTransferOrder.isSubmitted)
        {
            StoreTransferOrder.UpdateCost();
        }

        // These handlers keep the flags in sync with edits, and they are attached once because a
        // second load is refused.
        StoreTransferOrder.PropertyChanged += (sender, args) => { UpdateFromModel(); };
        StoreTransferOrder.receivedOrderDetails.ListChanged += (sender, args) => { UpdateFromModel(); };
    }

    public void CreateNewStoreTransferOut()
    {
        if (_storeTransferOrder != null) throw new InvalidOperationException("Already have a receive order.");

        // A new order is created in this unit of work and starts as a draft.
        StoreTransferOrder = new ReceivedOrder(UnitOfWork)
        {
            type = Charm.Objects.Specs.Store.Inventory.ReceivedOrderType.TransferOut,
            status = ReceivedOrderStatus.NotSet
        };

        StoreTransferOrder.UpdateCost();

        StoreTransferOrder.PropertyChanged += (sender, args) => { UpdateFromModel(); };
        StoreTransferOrder.receivedOrderDetails.ListChanged += (sender, args) => { UpdateFromModel(); };
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    /// <summary>
    /// When the value is equal, nothing is raised and false is returned, so repeated
    /// UpdateFromModel calls notify only the flags that actually changed.
    /// </summary>
    protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
    {
        if (EqualityComparer<T>.Default.Equals(field, value)) return false;
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    /// <summary>
    /// The checks run in order and the first failure wins. For example, an order with no location
    /// and no details returns ProductLocationIsRequired.
    /// </summary>
    public ValidationResult CanSave()
    {
        if (StoreTransferOrder.location == null) return ValidationResult.ProductLocationIsRequired;
        if (!StoreTransferOrder.receivedOrderDetails.Any()) return ValidationResult.NoDetails;
        if (StoreTransferOrder.receivedOrderDetails.Any(d => d.qtyreceived == 0))
            return ValidationResult.DetailsWithZeroQty;

        return ValidationResult.Success;
    }

    /// <summary>
    /// Stores must already be loaded by InitializeAfterLoad, since it is read here unguarded.
    /// </summary>
    public void Save()
    {
        StoreTransferOrder.WillSave();

        // The destination is matched by CloudId. If nothing matches, the stored code,
        // international id and name are all set to null.
        var store = Stores.FirstOrDefault(s => s.CloudId == StoreTransferOrder.RefStoreMasterId);

        StoreTransferOrder.RefStoreCode = store?.Code;
        StoreTransferOrder.RefStoreInternationalId = store?.InternationalId;
        StoreTransferOrder.RefStoreName = store?.Name;

        // The first commit gives a new order its database id, which the number below is built
        // from, and the second commit persists that number.
        UnitOfWork.CommitChanges();

        if (string.IsNullOrWhiteSpace(StoreTransferOrder.roNumber))
        {
            // The id is padded to six digits, so id 42 gives "ST-000042-" followed by the
            // destination's international id.
            StoreTransferOrder.roNumber = $"ST-{StoreTransferOrder.id:000000}-{StoreTransferOrder.RefStoreInternationalId}";
        }
        UnitOfWork.CommitChanges();

        UpdateFromModel();
    }

    /// <summary>
    /// A null result from the service leaves the status untouched and saves nothing. Exceptions
    /// propagate, but IsBusy is still reset.
    /// </summary>
    public async Task SetPickedUp()
    {
        IsBusy = true;
        try
        {
            var result = await _interStoreTransferService.SendReceivedOrder(StoreTransferOrder);

            if (result != null)
            {
                StoreTransferOrder.status = ReceivedOrderStatus.Submitted;
                StoreTransferOrder.isSubmitted = true;

                Save();
            }
        }
        finally
        {
            IsBusy = false;
        }
    }

    /// <summary>
    /// Each imported line is appended as a transfer-out detail, and each append fires ListChanged
    /// and with it UpdateFromModel.
    /// </summary>
    public void AddDetailsFromExcelImport(IEnumerable<LineItem> fItems)
    {
        foreach (var i in fItems)
        {
            StoreTransferOrder.AddNewTransferOutDetail(i.Product, i.Qty);
        }
    }
}
