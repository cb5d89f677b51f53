/*
 * Wraps one click-and-collect order fulfillment detail for display and editing, and raises
 * PropertyChanged so a bound view refreshes. Image, title, style number, price and total are
 * copied once in the constructor and held locally. FulfillmentType and PickedFromLocationId read
 * and write straight through to the wrapped detail and keep each other consistent: choosing Return
 * sets the location to the return bin, any type other than OnSite clears a picked location, and
 * picking a location on a line that is neither OnSite nor Return switches it to OnSite. Location
 * ids are resolved through the detail's XPO session.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Common;
using Galtefen.Charm.Objects.DTO.ECom;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.ECom;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Galtefen.JSMS.Application.TabControls.ECom
{
    public class EComClickAndCollectOrderDetailFulfillmentViewModel : INotifyPropertyChanged
    {
        private Image _productImage;
        private string _styleNumber;
        private int _qtyOrdered;
        private int? _pickedFromLocationId;
        private int? _productId;
        private EComOrderFulfillmentDetail _fulfillmentDetail;
        private decimal _unitPrice;
        private decimal _total;
        private string _title;
        
        /// <summary>
        /// Location assigned whenever the type becomes Return; the constructor sets it before
        /// FulfillmentType is assigned.
        /// </summary>
        public int ReturnBinLocationId { get; set; }
        
        public Image ProductImage
        {
            get { return _productImage; }
            set { SetField(ref _productImage, value); }
        }

        public string Title
        {
            get { return _title; }
            set { SetField(ref _title, value); }
        }
        
        public string StyleNumber
        {
            get { return _styleNumber; }
            set { SetField(ref _styleNumber, value); }
        }

        public int? ProductId
        {
            get { return _productId; }
            set { SetField(ref _productId, value); }
        }

        public int QtyOrdered
        {
            get { return _qtyOrdered; }
            set { SetField(ref _qtyOrdered, value); }
        }

        public decimal UnitPrice
        {
            get { return _unitPrice; }
            set { SetField(ref _unitPrice, value); }
        }

        public decimal Total
        {
            get { return _total; }
            set { SetField(ref _total, value); }
        }

        public EComOrderDetailFulfillmentType FulfillmentType
        {
            get { return _fulfillmentDetail.FulfillmentType; }
            set
            {
                // The early return on an unchanged value stops the two linked setters from calling
                // each other again and again.
                if (_fulfillmentDetail.FulfillmentType == value)
                    return;

                _fulfillmentDetail.FulfillmentType = value;
                OnPropertyChanged(nameof(FulfillmentType));
                
                if (_fulfillmentDetail.FulfillmentType == EComOrderDetailFulfillmentType.Return)
                {
                    // The location setter leaves Return alone, so the type stays Return after the
                    // bin is assigned.
                    PickedFromLocationId = ReturnBinLocationId;
                    return;
                }
                
                //  Adjust the PickedFromLocation for changes to the fulfillment type upon which it depends
                if (_fulfillmentDetail.FulfillmentType != EComOrderDetailFulfillmentType.OnSite && PickedFromLocationId != null)
                    PickedFromLocationId = null;
            }
        }
        

        public int? PickedFromLocationId
        {
            get { return _fulfillmentDetail.PickedFromLocation?.id; }
            set
            {
                if (_fulfillmentDetail.PickedFromLocation?.id == value)
                    return;

                // An id with no matching ProductLocation, or a null id, leaves PickedFromLocation
                // null.
                _fulfillmentDetail.PickedFromLocation = _fulfillmentDetail.Session.Query<ProductLocation>().FirstOrDefault(pl => value == pl.id);

                //  Adjust the fulfillment type for changes to the PickedFromLocation upon which it depends
                if (FulfillmentType != EComOrderDetailFulfillmentType.OnSite && 
                    FulfillmentType != EComOrderDetailFulfillmentType.Return &&
                    _fulfillmentDetail.PickedFromLocation != null)
                    FulfillmentType = EComOrderDetailFulfillmentType.OnSite;
                // Notifies after any type change, so listeners see FulfillmentType update before
                // the location.
                OnPropertyChanged(nameof(PickedFromLocationId));
            }
        }

        public EComClickAndCollectOrderDetailFulfillmentViewModel(EComOrderFulfillmentDetail fd, int returnBinLocationId)
        {
            // Must come first, because the FulfillmentType and PickedFromLocationId setters read
            // the wrapped detail.
            _fulfillmentDetail = fd;
            ReturnBinLocationId = returnBinLocationId;
            ProductImage = fd.EComOrderDetail
                ?.Product
                ?.productImages
                ?.FirstOrDefault()
                ?.image;
            QtyOrdered = fd.Qty;
            StyleNumber = fd.EComOrderDetail?.Product?.styleNumber ?? "??";
            // Both this line and the FulfillmentType assignment pass the detail's current values,
            // so those setters return early without changing or normalising the stored data.
            PickedFromLocationId = fd.PickedFromLocation?.id;
            Title = fd.EComOrderDetail?.Product?.title ?? "??";
            FulfillmentType = fd.FulfillmentType;
            ProductId = fd.EComOrderDetail?.Product?.id;
            // A missing order detail makes the whole nullable sum null, which becomes 0. For
            // example, 10.00 + 1.50 + 0.25 gives 11.75.
            UnitPrice = (fd.EComOrderDetail?.UnitSalePrice + fd.EComOrderDetail?.UnitTax + fd.EComOrderDetail?.UnitSecondaryTax) ?? 0m;
            // Computed once: with the 11.75 example and a quantity of 3, Total is 35.25, and it is
            // not recalculated if QtyOrdered changes later.
            Total = ((fd.EComOrderDetail?.UnitSalePrice + fd.EComOrderDetail?.UnitTax + fd.EComOrderDetail?.UnitSecondaryTax) ?? 0m) * fd.Qty;
        }
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Uses the default equality comparer, returns false and raises no event when the value is
        /// unchanged, and gets the property name from the calling setter.
        /// </summary>
        protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value)) return false;
            field = value;
            OnPropertyChanged(propertyName);
            return true;
        }
    }
}
