/*
 * Loads one order and the full list of product locations into a single long-lived unit of work,
 * shows one row view model per fulfillment detail, and exposes Can* flags that are recomputed from
 * the order after every change. Each workflow action opens a modal dialog over a nested unit of
 * work. On OK it commits the nested unit, then the outer one, then refreshes the flags and raises
 * RefreshViews. When row focus changes, on-hand stock per location is queried for that row's
 * product, and stale results are dropped through a version counter. LoadOrderWithId must run
 * first, because almost every other member reads _uow, _eComOrder or _productLocations.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.ECom;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Application.TabControls.ECom.Dialogs;
using CancelOrderDialog = Galtefen.JSMS.Application.TabControls.ECom.Dialogs.CancelOrderDialog;
using EComOrder = Galtefen.JSMS.Business.Model.ECom.EComOrder;

namespace Galtefen.JSMS.Application.TabControls.ECom
{
    /// <summary>
    /// Owns the unit of work created by LoadOrderWithId and releases it in Dispose.
    /// </summary>
    public class EComClickAndCollectOrderDetailViewModel:  INotifyPropertyChanged, IDisposable
    {
        private readonly IAppSession _appSession;
        private EComOrder _eComOrder;

        private UnitOfWork _uow;
        private List<ProductLocation> _productLocations;
        private bool _canSetReadyForPickup;
        private bool _canPickup;
        private bool _canSave;
        private bool _canBeginProcessing;
        /// <summary>
        /// Id of the first location flagged as a return bin; it is handed to every fulfillment row
        /// view model that RefreshDetails builds.
        /// </summary>
        private int _returnBinLocationId;
        private Image _selectedItemPicture;
        private string _selectedItemStyleNumber;
        private string _selectedItemTitle;
        private bool _canReceipt;
        private bool _canCancel;

        public event EventHandler RefreshViews;
        /// <summary>
        /// Raised at the end of every CalculateTotals call, even when no flag changed, so views can
        /// redraw from the current order state.
        /// </summary>
        protected virtual void OnRefreshViews(EventArgs e)
        {
            EventHandler handler = RefreshViews;
            handler?.Invoke(this, e);
        }
        /// <summary>
        /// Getter-only, so bound controls keep the same list instance; RefreshDetails clears and
        /// refills it in place.
        /// </summary>
        public BindingList<EComClickAndCollectOrderDetailFulfillmentViewModel> Details { get;  } = new BindingList<EComClickAndCollectOrderDetailFulfillmentViewModel>();
        public BindingList<PickedFromLocationViewModel> PickedFromLocations { get; set; } = new BindingList<PickedFromLocationViewModel>();
        public BindingList<ProductLocationViewModel> ProductLocations { get; set; } = new BindingList<ProductLocationViewModel>();
        public EComClickAndCollectOrderDetailViewModel(IAppSession appSession)
        {
            _appSession = appSession;
            // Fixed lookup of four fulfillment types, with display text taken from the application
            // resources.
            FulfillmentTypes = new BindingList<FulfillmentTypeLookupDetailViewModel>
            {
                new FulfillmentTypeLookupDetailViewModel { Key = EComOrderDetailFulfillmentType.Pending, Description = Resources.EComClickAndCollectOrderDetailViewModel_EComClickAndCollectOrderDetailViewModel_Pending },
                new FulfillmentTypeLookupDetailViewModel { Key = EComOrderDetailFulfillmentType.Picked, Description = Resources.EComClickAndCollectOrderDetailViewModel_EComClickAndCollectOrderDetailViewModel_Picked },
                new FulfillmentTypeLookupDetailViewModel { Key = EComOrderDetailFulfillmentType.Refund, Description = Resources.EComClickAndCollectOrderDetailViewModel_EComClickAndCollectOrderDetailViewModel_Refund },
                new FulfillmentTypeLookupDetailViewModel { Key= EComOrderDetailFulfillmentType.ToBeExchanged, Description = Resources.EComClickAndCollectOrderDetailViewModel_EComClickAndCollectOrderDetailViewModel_ToBeExchanged }
            };
        }

        public EComOrder EComOrder => _eComOrder;

        public bool CanBeginProcessing
        {
            get => _canBeginProcessing;
            set => SetField(ref _canBeginProcessing, value);
        }
        public bool CanSetReadyForPickup
        {
            get => _canSetReadyForPickup;
            set => SetField(ref _canSetReadyForPickup, value);
        }
        public bool CanPickup
        {
            get => _canPickup;
            set => SetField(ref _canPickup, value);
        }       
        public bool CanReceipt
        {
            get => _canReceipt;
            set => SetField(ref _canReceipt, value);
        }
        public bool CanCancel
        {
            get => _canCancel;
            set => SetField(ref _canCancel, value);
        }

        public bool CanSave
        {
            get => _canSave;
            set => SetField(ref _canSave, value);
        }

        public Image SelectedItemPicture
        {
            get => _selectedItemPicture;
            set => SetField(ref _selectedItemPicture, value);
        }

        public string SelectedItemStyleNumber
        {
            get => _selectedItemStyleNumber;
            set => SetField(ref _selectedItemStyleNumber, value);
        }

        public string SelectedItemTitle
        {
            get => _selectedItemTitle;
            set => SetField(ref _selectedItemTitle, value);
        }
        /// <summary>
        /// Requires a loaded order: the getter and setter both read _eComOrder directly.
        /// </summary>
        public int? ReservedLocationId
        {
            get => _eComOrder.ReservedLocation?.id;
            set
            {
                if (_eComOrder.ReservedLocation?.id == value) return;
                // The location is looked up through the order's own session, so the assigned
                // object belongs to the same session as the order. A null or unknown id matches
                // nothing and clears the reservation.
                _eComOrder.ReservedLocation = _eComOrder.Session.Query<ProductLocation>().FirstOrDefault(pl => pl.id == value);
                // Notifies only when the backing field differs from the value; the getter itself
                // never reads this field.
                SetField(ref _reservedLocationId, value);
                CalculateTotals();
            }
        }

        private int? _reservedLocationId;
        /// <summary>
        /// Incremented on each focus change; a query that finishes after a newer change sees a
        /// different value and discards its result.
        /// </summary>
        private int _focusVersion;

        public BindingList<FulfillmentTypeLookupDetailViewModel> FulfillmentTypes { get; set; }

        public async Task LoadOrderWithId(int id)
        {
            // The unit of work stays open for the life of the view model, so later edits, nested
            // dialogs and commits all share it.
            _uow =  _appSession.BeginUnitOfWork();
            _productLocations = await  _uow.Query<ProductLocation>().ToListAsync();

            try
            {
                // First throws when no location is flagged as a return bin; loading then fails
                // with a generic exception before the order is read.
                _returnBinLocationId = _productLocations.Where(s => s.returnBin is true).Select(p => p.id).First();
            }
            catch (Exception e)
            {
                throw new Exception("Unable to get return bin");
            }
            
            Details.Clear();

          
             EComOrder eComOrder = await _uow.Query<EComOrder>().FirstOrDefaultAsync(eo => eo.id == id);
             _eComOrder = eComOrder;

            // When no order has this id, the method returns with Details empty and
            // ProductLocations left as they were.
            if (_eComOrder == null) return;
            // An order with no fulfillment details gets them generated, so the grid always has
            // rows to show.
            if(_eComOrder.FulfillmentDetails.Count == 0) _eComOrder.GenerateFulfillmentDetails();
            ProductLocations.Clear();

            // One entry per location, in the order the query returned them.
            foreach (var productLocation in _productLocations)
            {
                ProductLocations.Add(new ProductLocationViewModel(){LocationId = productLocation.id, Name = productLocation.description});
            }

           
            RefreshDetails();
            CalculateTotals();


            
        }

        public async Task SaveAndCloseRequested()
        {
            // Persists every pending change held in the shared unit of work; the method contains
            // no await, so it runs synchronously.
            _uow.CommitChanges();
        }

        public async Task BeginProcessing(IWin32Window owner)
        {
            // Dialog edits go into a nested unit of work, so cancelling the dialog and disposing
            // the nested unit drops them. On OK the nested commit pushes the edits into _uow, and
            // the outer commit persists them.
            using (var uow = _uow.BeginNestedUnitOfWork())
            {
                var uowOrder = uow.GetNestedObject<EComOrder>(_eComOrder);
                var prg = new BeginProcessingDialog();
                if (prg.ShowDialogForOrder(uowOrder, owner) == DialogResult.OK)
                {
                    uow.CommitChanges();
                    _uow.CommitChanges();
                    
                    CalculateTotals();
                }
            }
        }

        public async Task SetReadyForPickup(IWin32Window owner)
        {
            // Flags are refreshed before the dialog opens so the screen reflects the current state
            // while the dialog is shown.
            CalculateTotals();
            using (var uow = _uow.BeginNestedUnitOfWork())
            {
                var uowOrder = uow.GetNestedObject<EComOrder>(_eComOrder);
                var prg = new SetReadyForPickupDialog();
                if (prg.ShowDialogForOrder(uowOrder, owner) == DialogResult.OK)
                {
                    uow.CommitChanges();
                    _uow.CommitChanges();
                    
                    CalculateTotals();
                }
            }
        }
        
        public async Task SetPickedUp(IWin32Window owner)
        {
            CalculateTotals();
            using (var uow = _uow.BeginNestedUnitOfWork())
            {
                var uowOrder = uow.GetNestedObject<EComOrder>(_eComOrder);
                var prg = new SetPickedUpDialog();
                if (prg.ShowDialogForOrder(uowOrder, owner) == DialogResult.OK)
                {
                    uow.CommitChanges();
                    _uow.CommitChanges();
                    
                    CalculateTotals();
                }
            }
        }
        
        public async Task SetCancelled(IWin32Window owner)
        {
            CalculateTotals();
            using (var uow = _uow.BeginNestedUnitOfWork())
            {
                var uowOrder = uow.GetNestedObject<EComOrder>(_eComOrder);
                var prg = new CancelOrderDialog();
                if (prg.ShowDialogForOrder(uowOrder, owner) == DialogResult.OK)
                {
                    uow.CommitChanges();
                    _uow.CommitChanges();
                    
                    CalculateTotals();
                    
                    // Cancelling rebuilds the rows from the order's fulfillment details after the
                    // commit, unlike the other workflow actions.
                    RefreshDetails();
                }
            }
        }

        public void ShowReceipt(IWin32Window owner)
        {
            // The dialog receives the order object currently held by the view model.
            var dlg = new PrintEComReceipt()
            {
                EComOrder = EComOrder
            };
            dlg.ShowDialog(owner);
        }
        /// <summary>
        /// Creates a new row view model for each fulfillment detail on every call; earlier row
        /// objects are discarded.
        /// </summary>
        private void RefreshDetails()
        {
            Details.Clear();
            foreach (var detail in _eComOrder.FulfillmentDetails)
            {
               var fvm = new EComClickAndCollectOrderDetailFulfillmentViewModel(detail, _returnBinLocationId);
               Details.Add(fvm);
            }
        }

        /// <summary>
        /// Only one rule is enforced: a row marked Picked needs a picked-from location. Every other
        /// fulfillment type is valid, and the message is empty when the row is valid.
        /// </summary>
        public (bool isValid, string message) ValidateRow(EComClickAndCollectOrderDetailFulfillmentViewModel row)
        {

            if (row == null) return (false, "null row");

            if (row.FulfillmentType == EComOrderDetailFulfillmentType.Picked)
            {
                if (row.PickedFromLocationId == null)
                {
                    return (false, "A location is required");
                }
            }

            return (true, "");

        }

        /// <summary>
        /// Computes no totals; it re-reads each Can* flag from the order, and each setter raises
        /// PropertyChanged only when its value changes.
        /// </summary>
        public void CalculateTotals()
        {

            CanSetReadyForPickup = _eComOrder.CanBeSetReadyForPickup();
            CanBeginProcessing = _eComOrder.CanBeginProcessing();
            CanPickup = _eComOrder.CanPickup();
           
            CanReceipt = _eComOrder.CanReceipt();

            CanSave = _eComOrder.CanSave();

            CanCancel = _eComOrder.CanCancel();

            OnRefreshViews(new EventArgs());
        }

        public async Task FocusedFulfillmentChangedTo(
            EComClickAndCollectOrderDetailFulfillmentViewModel detail)
        {
            // The list is cleared before the await, so the view empties immediately while the
            // stock query runs.
            PickedFromLocations.Clear();
            var version = ++_focusVersion;

            if (detail != null)
            {
                // Builds a map from location id to on-hand quantity for the focused row's product.
                var groups = await _uow.Query<RolledUpInventory>()
                    .Where(ri => ri.ProductId == detail.ProductId)
                    .Select(ri => new
                    {
                        ri.ProductLocationId,
                        ri.QtyOnHand
                    })
                    .ToDictionaryAsync(
                       ri =>  ri.ProductLocationId,
                        ri => (int)ri.QtyOnHand
                    );


                // A newer focus change happened during the await, so this result is stale and is
                // dropped.
                if (version != _focusVersion) return;

                var items = new List<PickedFromLocationViewModel>();

                foreach (var productLocation in _productLocations)
                {
                    // Locations with no inventory record get quantity 0.
                    var qty = 0; groups.TryGetValue(productLocation.id, out qty);

                    items.Add(new PickedFromLocationViewModel()
                    {
                        Name = productLocation.description,
                        Qty = qty,
                        LocationId = productLocation.id
                    });
                }

                // Sorted by quantity descending, then by name; zero rows are skipped but negative
                // ones are kept. Example: A=5, B=0, C=5, D=-1 gives A, C, D.
                foreach (var pickedFromLocationViewModel in items.OrderByDescending(d => d.Qty).ThenBy(d => d.Name))
                {
                    if(pickedFromLocationViewModel.Qty != 0)
                        PickedFromLocations.Add(pickedFromLocationViewModel);
                }

                // These are updated only for a non-null row; when focus moves to null, the
                // location list is emptied but the previous picture and text stay.
                SelectedItemPicture = detail.ProductImage;
                SelectedItemStyleNumber = detail.StyleNumber;
                SelectedItemTitle = detail.Title;
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uses the default equality comparer; it returns false and raises no event when the value
        /// is unchanged.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        public void Dispose()
        {
            // Null-conditional, so disposing before any load is harmless.
            _uow?.Dispose();
        }
    }

    /// <summary>
    /// Id and name pair for one product location; LoadOrderWithId fills one per location into
    /// ProductLocations for binding.
    /// </summary>
    public class ProductLocationViewModel : INotifyPropertyChanged
    {
        private int _locationId;
        private string _name;
        public int LocationId
        {
            get => _locationId;
            set =>   SetField(ref _locationId, value);
        }

        public string Name
        {
            get => _name;
            set => SetField(ref _name, value); }
        
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
