/*
 * Backs a form that creates, views, posts and deletes one received order. The order is either
 * built new or loaded by id through one lazily created unit of work. Each load then reads the
 * receive-order settings and works out the read-only flags and any linked inventory adjustment
 * from the order. Invoice number checks gate both saving and posting. Posting can turn quantity
 * differences into an inventory adjustment, then marks the order received and saves everything in
 * one transaction. Exactly one of LoadExistingWithId or CreateNewReceiveOrder must run first,
 * because the other members assume the order is set.
 */
#nullable enable
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Inventory.ReceiveOrder
{
    /// <summary>
    /// Only IsReadOnlyForData and IsReadOnlyForMetaData raise PropertyChanged; the other public
    /// properties change without notification.
    /// </summary>
    public class ReceiveOrderFormViewModel : INotifyPropertyChanged
    {
        private readonly IAppSession _appSession;
        private readonly SystemSettingsRepository _settingsRepository;

        /// <summary>
        /// Shared by loading, creating, posting, deleting and saving, so objects made or changed in
        /// any of them commit together.
        /// </summary>
        private UnitOfWork? _unitOfWork;
        private Business.Model.ReceivedOrder? _receivedOrder;

        private bool _isReadOnlyForData;
        private bool _isReadOnlyForMetaData;

        public ReceiveOrderFormViewModel(
            IAppSession appSession, 
            SystemSettingsRepository settingsRepository
            )
        {
            _appSession = appSession;
            _settingsRepository = settingsRepository;
        }

        public UnitOfWork UnitOfWork
        {
            // Created on first read and reused after that; assigning a value replaces it for all
            // later operations.
            get => _unitOfWork ?? (_unitOfWork = _appSession.BeginUnitOfWork());
            set => _unitOfWork = value;
        }

        public Business.Model.ReceivedOrder ReceivedOrder
        {
            // Returns null, despite the non-nullable type, until a load or create call has set the
            // order.
            get => _receivedOrder!;
            private set => _receivedOrder = value;
        }



        public bool IsInvoiceNumberRequired { get; private set; }
        public bool IsInvoiceNumberMasked { get; private set; }
        public bool IsInvoiceNumberUniqueIfSet { get; private set; }
        public bool IsReadOnlyAfterPost { get; private set; }

        public string? InvoiceNumberMask { get; private set; }

        public bool CreatesAdjustments { get; private set; }

        public bool ShowAdjustmentColumns { get; private set; }

        public bool HasAdjustment { get; private set; }

        public ProductInventoryAdjustment? Adjustment { get; set; }  

        /// <summary>
        /// Reads each setting once per load, with false as the default for every flag, so later
        /// changes to the settings are not seen until another load.
        /// </summary>
        private void InitializeAfterLoad()
        {
            IsInvoiceNumberRequired = _settingsRepository.GetSettingAsBool("system.inventoryorders.receiveorders.requireinvoicenumber", false);
            IsInvoiceNumberMasked = _settingsRepository.GetSettingAsBool("system.inventoryorders.receiveorders.usemaskforinvoicenumber", false);
            // The default pattern ".*" matches any text. Regex.IsMatch also accepts a match
            // anywhere in the number, so a mask needs ^ and $ to constrain the whole value.
            InvoiceNumberMask = _settingsRepository.GetSettingAsString("system.inventoryorders.receiveorders.invoicenumbermask", ".*");
            IsInvoiceNumberUniqueIfSet = _settingsRepository.GetSettingAsBool("system.inventoryorders.receiveorders.invoicenumberuniquewhenset", false);
            IsReadOnlyAfterPost = _settingsRepository.GetSettingAsBool("system.inventoryorders.receiveorders.readonlyafterposted", false);
            CreatesAdjustments = _settingsRepository.GetSettingAsBool("system.inventoryorders.receiveorders.createadjustments", false);
        }

        /// <summary>
        /// Resets the flags and the adjustment first, so a call after Save reflects the order's
        /// current state rather than stale values.
        /// </summary>
        private void UpdateFromReceiveOrder()
        {
            IsReadOnlyForData = false;
            IsReadOnlyForMetaData = false;
            HasAdjustment = false;
            Adjustment = null;
            // Submitted or voided orders always lock their data; their metadata is locked only
            // when the read-only-after-post setting is on.
            if (ReceivedOrder.isSubmitted || ReceivedOrder.isVoided)
            {
                IsReadOnlyForData = true;
                if (IsReadOnlyAfterPost)
                {
                    IsReadOnlyForMetaData = true;
                }

                if (ReceivedOrder.ReceiveAllAndAdjust)
                {
                    // Only the first adjustment pointing at this order is used; PostAndSave
                    // refuses to create a second one.
                    Adjustment = UnitOfWork.Query<ProductInventoryAdjustment>().FirstOrDefault(p => p.ReceiveOrder.id == ReceivedOrder.id);
                    if (Adjustment != null)
                    {
                        var remainingDetails = Adjustment.Details.ToList();
                        foreach (var det in ReceivedOrder.receivedOrderDetails)
                        {
                            // Each line takes the next unused adjustment detail for its product, in
                            // order, so a product listed twice is not counted twice. With an adjustment
                            // of -2 and qtyreceived 10, ActuallyReceived is 8.
                            var matched = remainingDetails.Where(p => p.Product == det.product).Take(1).ToList();
                            remainingDetails.RemoveAll(matched.Contains);
                            det.QtyAdjusted = matched.Sum(p => p.QtyOnHandAdjustment);
                            det.ActuallyReceived = det.QtyAdjusted.GetValueOrDefault() + det.qtyreceived;
                        }

                        // ShowAdjustmentColumns is set here but not cleared by the reset above.
                        ShowAdjustmentColumns = true;
                        HasAdjustment = true;
                    }
                }
            }
        }





        /// <summary>
        /// Checks run in order: required, then format, then uniqueness, and the first failure is
        /// returned. A blank number skips format and uniqueness, so it passes whenever it is not
        /// required.
        /// </summary>
        public ReceiveOrderInvoiceNumberValidationResult IsInvoiceNumberValid()
        {
            var isNullOrWhitespace = string.IsNullOrWhiteSpace(_receivedOrder!.invoiceNumber);
            if (isNullOrWhitespace && IsInvoiceNumberRequired) return ReceiveOrderInvoiceNumberValidationResult.InvoiceNumberIsRequired;
            if (IsInvoiceNumberMasked)
            {
                // Uses the null-forgiving operator because InitializeAfterLoad always gives the
                // mask a default.
                if (!isNullOrWhitespace && !Regex.IsMatch(_receivedOrder.invoiceNumber, InvoiceNumberMask!))
                    return ReceiveOrderInvoiceNumberValidationResult.InvoiceNumberFormatInvalid;
            }
            if (IsInvoiceNumberUniqueIfSet)
            {
                if (!isNullOrWhitespace && CheckIfInvoiceNumberIsDuplicate(_receivedOrder.invoiceNumber))
                    return ReceiveOrderInvoiceNumberValidationResult.InvoiceNumberMustBeUnique;
            }
            return ReceiveOrderInvoiceNumberValidationResult.Passed;
        }

        public bool CheckIfInvoiceNumberIsDuplicate(string invoiceNumber)
        {
            using(var uow = _appSession.BeginUnitOfWork())
            {
                // Queries through its own short-lived unit of work and compares only against
                // regular orders, excluding this order's own id so re-saving it is not a
                // duplicate.
                return uow.Query<Business.Model.ReceivedOrder>().Any(ro => ro.type == ReceivedOrderType.Regular && ro.invoiceNumber == invoiceNumber && ro.id != _receivedOrder!.id);
            }
        }




        public void LoadExistingWithId(int id)
        {
            // Each instance holds one order, so a second load or create throws.
            if (_receivedOrder != null) throw new InvalidOperationException("Already have a receive order.");
            ReceivedOrder = UnitOfWork.Query<Business.Model.ReceivedOrder>().FirstOrDefault(ro => ro.id == id);
            if (ReceivedOrder == null) throw new Amazon.SimpleNotificationService.Model.NotFoundException($"Receive order with id {id} was not found");

            // Costs are recalculated only for orders not yet submitted; posted orders keep their
            // stored cost.
            if (!ReceivedOrder.isSubmitted)
                ReceivedOrder.UpdateCost();

            // Settings must load before UpdateFromReceiveOrder, which reads IsReadOnlyAfterPost.
            InitializeAfterLoad();
            UpdateFromReceiveOrder();
        }

        public void CreateNewReceiveOrder(int? purchaseOrderId, int? vendorId, int? locationId)
        {
            if (_receivedOrder != null) throw new InvalidOperationException("Already have a receive order.");
            // The order is created inside the shared unit of work, so it is persisted by the next
            // Save.
            ReceivedOrder = new Business.Model.ReceivedOrder(UnitOfWork)
            {
                type = ReceivedOrderType.Regular,
                status = ReceivedOrderStatus.Open
            };

            // An id that matches no purchase order is ignored without error.
            if (purchaseOrderId.HasValue)
            {
                var po = UnitOfWork.Query<Business.Model.PurchaseOrder>().FirstOrDefault(p => p.id == purchaseOrderId);
                if (po != null)
                {
                    ReceivedOrder.LinkToPurchaseOrder(po);
                }
            }

            if (vendorId.HasValue)
            {
                // An id with no match sets the vendor to null. This assignment runs after the
                // purchase order link, so its value is the one left on the order.
                ReceivedOrder.vendor = UnitOfWork.Query<ProductVendor>().FirstOrDefault(p => p.id == vendorId.Value);
            }

            if (locationId.HasValue)
            {
                ReceivedOrder.location = UnitOfWork.Query<ProductLocation>().FirstOrDefault(p => p.id == locationId.Value);
            }

            ReceivedOrder.UpdateCost();

            InitializeAfterLoad();
            UpdateFromReceiveOrder();
        }

        public bool IsReadOnlyForData
        {
            get => _isReadOnlyForData;
            set => SetField(ref _isReadOnlyForData, value);
        }

        public bool IsReadOnlyForMetaData
        {
            get => _isReadOnlyForMetaData;
            set => SetField(ref _isReadOnlyForMetaData, value);
        }


       


        /// <summary>
        /// Saving is currently blocked only by invoice number errors.
        /// </summary>
        public CanSaveResult CanSave()
        {
            if (IsInvoiceNumberValid() != ReceiveOrderInvoiceNumberValidationResult.Passed) return CanSaveResult.InvoiceNumberHasErrors;
            return CanSaveResult.Passed;
        }

        public CanPostResult CanPost()
        {
            if (IsInvoiceNumberValid() != ReceiveOrderInvoiceNumberValidationResult.Passed) return CanPostResult.InvoiceNumberHasErrors;
            return CanPostResult.Passed;
        }

        public void PostAndSave()
        {
            if (CanPost() != CanPostResult.Passed)
            {
                throw new InvalidOperationException("Validation Errors, call CanPost() before Post()");
            }
            // These checks run before any change, so a rejected post leaves the order untouched.
            if (ReceivedOrder.type != ReceivedOrderType.Regular) throw new InvalidOperationException("This method can only be used for regular receive orders");
            if (ReceivedOrder.isSubmitted) throw new InvalidOperationException("RO Already received/submitted");

            if (CreatesAdjustments)
            {
                // If Receive All ~ Perform neccessary adjustments
                if (ReceivedOrder.receivedOrderDetails.Any(rd => rd.qtyreceived != rd.qtyordered))
                {
                    ReceivedOrder.ReceiveAllAndAdjust = true;

                    // Guards against a duplicate both in storage and in memory.
                    if (UnitOfWork.Query<ProductInventoryAdjustment>().Any(pia => pia.ReceiveOrder.id == ReceivedOrder.id)) throw new InvalidOperationException("Already has an adjustment.");
                    if (Adjustment != null) throw new InvalidOperationException("Already has adjustment?");
                    Adjustment = new ProductInventoryAdjustment(UnitOfWork)
                    {
                        ReceiveOrder = ReceivedOrder,
                        Number = ReceivedOrder.invoiceNumber,
                        Type = ProductInventoryAdjustmentType.AdjustmentIn,
                        ProductLocation = ReceivedOrder.location,
                        comments = ReceivedOrder.comments ?? ""
                    };
                    // Each differing line becomes a detail holding received minus ordered, and the
                    // line is reset to the ordered quantity. For example, ordered 10 and received
                    // 12 gives +2, and the line then shows 10; UpdateFromReceiveOrder later adds
                    // the detail back to report 12 actually received.
                    foreach (var rod in ReceivedOrder.receivedOrderDetails.Where(rod => rod.qtyreceived != rod.qtyordered))
                    {
                        Adjustment.Details.Add(new ProductInventoryAdjustmentDetail(UnitOfWork)
                        {
                            Product = rod.product,
                            QtyOnHandAdjustment = rod.qtyreceived - rod.qtyordered,
                        });
                        rod.qtyreceived = rod.qtyordered;
                    }
                    // The adjustment is posted in the same unit of work, so Save commits it with
                    // the order.
                    Adjustment.Post();
                }
            }
            else
            {
                ReceivedOrder.ReceiveAllAndAdjust = false;
            }

            ReceivedOrder.isSubmitted = true;
            ReceivedOrder.SubmittedDate = DateTime.Now;
            ReceivedOrder.status = ReceivedOrderStatus.Received;

            // The purchase order is closed only when this setting is on, the order is linked to
            // one, and CanClose allows it.
            if (_settingsRepository.GetSettingAsBool("system.inventoryorders.receiveorders.closepurchaseorderuponreceipt", false))
            {
                var po = ReceivedOrder.po;
                if (po != null)
                {
                    if (po.CanClose().CanDo)
                    {
                        po.Close();
                    }
                }
            }

            // Save validates again and commits the order, adjustment and purchase order changes in
            // one transaction.
            Save();
        }

        public bool CanDelete()
        {
            // Only open orders can be deleted.
            if (ReceivedOrder.status == ReceivedOrderStatus.Open) return true;
            return false;
        }


        public void Delete()
        {
            if (!CanDelete()) throw new InvalidOperationException("Cannot delete");
            ReceivedOrder.Delete();
            // Commits straight away without an explicit transaction.
            UnitOfWork.CommitChanges();
        }


        public void Save()
        {
            if (CanSave()!= CanSaveResult.Passed)
            {
                throw new InvalidOperationException("Validation Errors, call CanSave() before Save()");
            }
            ReceivedOrder.WillSave();
            // Uses the backing field directly, so a load or create call must already have created
            // the unit of work.
            _unitOfWork!.ExplicitBeginTransaction();
            try
            {
                // The first commit persists the order before setRONumber runs; the second commit
                // stores the number. Both happen inside the explicit transaction, so they commit
                // or roll back together.
                UnitOfWork.CommitChanges();
                ReceivedOrder.setRONumber();
                UnitOfWork.CommitChanges();
                UnitOfWork.ExplicitCommitTransaction();
                // Runs after commit so a posted order turns read-only and picks up its adjustment.
                UpdateFromReceiveOrder();
            }
            catch
            {
                // Rolls back the database transaction and rethrows, so callers still see the
                // failure.
                UnitOfWork.ExplicitRollbackTransaction();
                throw;
            }
        }











        public event PropertyChangedEventHandler? PropertyChanged;
        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string? propertyName = null)
        {
            // Returns false and raises nothing when the value is unchanged, so bindings are
            // notified only on real changes.
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }

    }
}
