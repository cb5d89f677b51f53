/*
 * Maps the rows of the viewSummaryByDamaged database view: one product at one location, with
 * creation time, on-hand quantity, a display flag, unit cost and total cost. Every property uses
 * SetPropertyValue, but no value is derived in this class.
 */
using System;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.JSMS.Business.Model {

    /// <summary>
    /// Bound to a view, not a table, so its rows come from the view's query.
    /// </summary>
    [Persistent("viewSummaryByDamaged")]
    public class SummaryDamaged : XPLiteObject {

        private int _productId;

        public int productId {
            get => _productId;
            set => SetPropertyValue(nameof(productId), ref _productId, value);
        }

        private string _styleNumber;
        public string styleNumber {
            get => _styleNumber;
            set => SetPropertyValue(nameof(styleNumber), ref _styleNumber, value);
        }

        private DateTime _createdTime;
        public DateTime createdTime {
            get => _createdTime;
            set => SetPropertyValue(nameof(createdTime), ref _createdTime, value);
        }

        private int _productLocationId;
        public int productLocationId {
            get => _productLocationId;
            set => SetPropertyValue(nameof(productLocationId), ref _productLocationId, value);
        }

        /// <summary>
        /// The on-hand count as the view reports it.
        /// </summary>
        private int _qtyOnHand;
        public int qtyOnHand {
            get => _qtyOnHand;
            set => SetPropertyValue(nameof(qtyOnHand), ref _qtyOnHand, value);
        }

        /// <summary>
        /// This flag is read from the view. Nothing in this class sets or checks it.
        /// </summary>
        private bool _isDisplay;
        public bool isDisplay {
            get => _isDisplay;
            set => SetPropertyValue(nameof(isDisplay), ref _isDisplay, value);
        }

        private decimal _cost;
        public decimal cost {
            get => _cost;
            set => SetPropertyValue(nameof(cost), ref _cost, value);
        }

        /// <summary>
        /// Stored as the view returns it. It is not computed here from cost and qtyOnHand.
        /// </summary>
        private decimal _totalCost;
        public decimal totalCost {
            get => _totalCost;
            set => SetPropertyValue(nameof(totalCost), ref _totalCost, value);
        }

        /// <summary>
        /// XPO requires this session constructor to materialize rows from the view.
        /// </summary>
        public SummaryDamaged(Session s) : base(s) {
        }
    }
}
