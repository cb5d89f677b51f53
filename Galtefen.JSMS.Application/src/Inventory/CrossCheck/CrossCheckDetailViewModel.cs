/*
 * Holds one row of a stock cross-check, pairing a product location with its on-hand quantity and
 * the quantity counted there. Each setter stores the value and raises PropertyChanged only when
 * the value really changes, so bound views refresh once per actual edit. The parent
 * CrossCheckViewModel reads QtyOnHand and CountedQuantity from these rows to build its totals.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Inventory.CrossCheck
{
    public class CrossCheckDetailViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Null means no count has been entered yet. UpdateTotals counts a null as 0 rather than
        /// skipping the row.
        /// </summary>
        private int? _countedQuantity;

        private int _qtyOnHand;

        private string _location;

        private int _locationId;

        private bool _visible;

        private ProductLocation _productLocation;

        public ProductLocation ProductLocation
        {
            get { return _productLocation; }
            set
            {
                // Uses static object.Equals, so a null on either side is handled. Two
                // ProductLocation instances match only as that type's Equals defines.
                if (Equals(value, _productLocation)) return;
                _productLocation = value;
                // The property name is passed as a literal, so renaming the property means editing
                // this string too, or bound views stop updating.
                OnPropertyChanged("ProductLocation");
            }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (value == _visible) return;
                _visible = value;
                OnPropertyChanged("Visible");
            }
        }

        public int LocationId
        {
            get { return _locationId; }
            set
            {
                if (value == _locationId) return;
                _locationId = value;
                OnPropertyChanged("LocationId");
            }
        }

        public string Location
        {
            get { return _location; }
            set
            {
                if (value == _location) return;
                _location = value;
                OnPropertyChanged("Location");
            }
        }

        public int QtyOnHand
        {
            get { return _qtyOnHand; }
            set
            {
                if (value == _qtyOnHand) return;
                _qtyOnHand = value;
                OnPropertyChanged("QtyOnHand");
            }
        }

        public int? CountedQuantity
        {
            get { return _countedQuantity; }
            set
            {
                if (value == _countedQuantity) return;
                _countedQuantity = value;
                OnPropertyChanged("CountedQuantity");
            }
        }

        private int _adjustmentType;

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
