/*
 * Holds one inventory adjustment detail's id, product, location and four quantity figures as
 * properties that notify listeners when they change. Every setter goes through SetField, which
 * stores the value and raises PropertyChanged with the setter's property name only when the value
 * actually differs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
namespace Galtefen.JSMS.Application.Inventory.InventoryAdjustments
{
    public class InventoryAdjustmentFormDetailViewModel : IInventoryAdjustmentFormDetailViewModel, INotifyPropertyChanged
    {
        /// <summary>
        /// The ids are nullable, so a detail can have no id, product or location set, while the
        /// quantities start at zero.
        /// </summary>
        private int? _productId;
        private int? _productLocationId;
        private int _qtyOnHand;
        private int _qtyOnHandReserved;
        private int _qtyOnOrder;
        private int _qtyOnOrderReserved;
        private int? _id;

        public int? Id
        {
            get => _id;
            set => SetField(ref _id, value);
        }

        public int? ProductId
        {
            get => _productId;
            set => SetField(ref _productId, value);
        }

        public int? ProductLocationId
        {
            get => _productLocationId;
            set => SetField(ref _productLocationId, value);
        }

        public int QtyOnHand
        {
            get => _qtyOnHand;
            set => SetField(ref _qtyOnHand, value);
        }

        public int QtyOnHandReserved
        {
            get => _qtyOnHandReserved;
            set => SetField(ref _qtyOnHandReserved, value);
        }

        public int QtyOnOrder
        {
            get => _qtyOnOrder;
            set => SetField(ref _qtyOnOrder, value);
        }

        public int QtyOnOrderReserved
        {
            get => _qtyOnOrderReserved;
            set => SetField(ref _qtyOnOrderReserved, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no subscribers, the null-conditional call does nothing.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Returns whether the value changed. For example, setting QtyOnHand from 5 to 5 returns
        /// false and raises nothing, while setting it from 5 to 7 stores 7 and raises the event for
        /// "QtyOnHand". Setting a null id to null also counts as no change.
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
