/*
 * Sums a list of cross-check rows into system, counted and difference totals for binding. Details
 * is a BindingList of CrossCheckDetailViewModel rows. The totals are plain properties that change
 * only when UpdateTotals runs. Nothing here listens to row changes, so callers must invoke
 * UpdateTotals after editing rows or replacing Details.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Application.Annotations;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Inventory.CrossCheck
{
    public class CrossCheckViewModel:INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty list, so UpdateTotals gives all zeros before any rows are added.
        /// </summary>
        private BindingList<CrossCheckDetailViewModel> _details = new BindingList<CrossCheckDetailViewModel>();
        
        public BindingList<CrossCheckDetailViewModel> Details
        {
            get { return _details; }
            set
            {
                // Replacing the list raises Details but leaves the totals at their old values
                // until UpdateTotals is called.
                if (Equals(value, _details)) return;
                _details = value;
                OnPropertyChanged("Details");
            }
        }

        private int _systemQty;

        public int SystemQty
        {
            get { return _systemQty; }
            set
            {
                if (value == _systemQty) return;
                _systemQty = value;
                OnPropertyChanged("SystemQty");
            }
        }

        private int _countedQty;

        public int CountedQty
        {
            get { return _countedQty; }
            set
            {
                if (value == _countedQty) return;
                _countedQty = value;
                OnPropertyChanged("CountedQty");
            }
        }

        private int _difference;

        public int Difference
        {
            get { return _difference; }
            set
            {
                if (value == _difference) return;
                _difference = value;
                OnPropertyChanged("Difference");
            }
        }

        private int _adjustmentType;

        public int AdjustmentType
        {
            get { return _adjustmentType; }
            set
            {
                if (value == _adjustmentType) return;
                _adjustmentType = value;
                OnPropertyChanged("AdjustmentType");
            }
        }

        private ProductLocation _locationForAdjustments;

        public ProductLocation LocationForAdjustments
        {
            get { return _locationForAdjustments; }
            set
            {
                if (Equals(value, _locationForAdjustments)) return;
                _locationForAdjustments = value;
                OnPropertyChanged("LocationForAdjustments");
            }
        }

        /// <summary>
        /// Example: rows with QtyOnHand 5 and 3 and counts 4 and null give SystemQty 8, CountedQty
        /// 4 and Difference -4. Difference reads the two properties just set, so it must stay last.
        /// Enumerable.Sum over int is checked, so an overflowing total throws OverflowException. A
        /// null Details throws ArgumentNullException.
        /// </summary>
        public void UpdateTotals()
        {
            SystemQty = Details.Sum(det => det.QtyOnHand);
            CountedQty = Details.Sum(det => det.CountedQuantity ?? 0);
            Difference = CountedQty - SystemQty;
        }
        

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        
    }
}
