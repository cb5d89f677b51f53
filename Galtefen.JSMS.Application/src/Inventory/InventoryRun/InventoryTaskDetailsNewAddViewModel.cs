/*
 * Holds the choices for a new inventory task (its type, vendor, location and sales associate) and
 * raises PropertyChanged when one of them changes. The type is written as an int through
 * TaskTypeId and read as the enum through TaskType. The other three setters skip the event when
 * the new value equals the old one.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using InventoryTaskType = Galtefen.JSMS.Business.Model.InventoryTaskType;
using InventoryTaskStatus = Galtefen.JSMS.Business.Model.InventoryTaskStatus;

namespace Galtefen.JSMS.Application.Inventory.InventoryRun
{
    public class InventoryTaskDetailsNewAddViewModel : INotifyPropertyChanged
    {
        private InventoryTaskType _taskType;

        private ProductVendor _vendor;

        private ProductLocation _location;

        private User _salesAssociate;

        public int TaskTypeId
        {
            get { return (int) _taskType; }
            set
            {
                // A number that is not a defined InventoryTaskType falls back to DailyScan. In
                // that branch the event is raised even when the type was already DailyScan.
                if (System.Enum.IsDefined(typeof(InventoryTaskType), value))
                {
                    if ((int)_taskType == value) return;
                    _taskType = (InventoryTaskType) value;
                }
                else 
                    _taskType = InventoryTaskType.DailyScan;

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// This property is read-only and changes only through TaskTypeId. Its change is announced
        /// under the name TaskTypeId, not TaskType.
        /// </summary>
        public InventoryTaskType TaskType
        {
            get { return _taskType; }
        }

        public ProductVendor Vendor
        {
            get { return _vendor; }
            set
            {
                // The static Equals handles null on either side, so setting null on an unset
                // vendor raises nothing.
                if (Equals(value, _vendor)) return;
                _vendor = value;
                OnPropertyChanged();
            }
        }

        public ProductLocation Location
        {
            get { return _location; }
            set
            {
                if (Equals(value, _location)) return;
                _location = value;
                OnPropertyChanged();
            }
        }

        public User SalesAssociate
        {
            get { return _salesAssociate; }
            set
            {
                if (Equals(value, _salesAssociate)) return;
                _salesAssociate = value;
                OnPropertyChanged();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copying the delegate first keeps it from becoming null between the check and the
            // call if the last handler unsubscribes on another thread.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
