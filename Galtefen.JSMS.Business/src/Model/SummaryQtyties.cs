/*
 * Maps the rows of the viewSummaryByQtyties database view. Each row gives one product at one
 * location with its creation time, four quantity columns and a price. It carries no cost or total
 * column, unlike the other summary views. Every property uses SetPropertyValue, but no value is
 * derived here.
 */
using System;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.Specs;

namespace Galtefen.JSMS.Business.Model {

    /// <summary>
    /// Bound to a view, so its rows come from that view's query.
    /// </summary>
    [Persistent("viewSummaryByQtyties")]
    public class SummaryQtyties : XPLiteObject {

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
        /// The four quantity fields are copied straight from the view's columns. Nothing here
        /// checks that they agree with each other.
        /// </summary>
        private int _qtyOnHand;

        public int qtyOnHand {
            get => _qtyOnHand;
            set => SetPropertyValue(nameof(qtyOnHand), ref _qtyOnHand, value);
        }

        private int _qtyOnHandReserved;
        public int qtyOnHandReserved {
            get => _qtyOnHandReserved;
            set => SetPropertyValue(nameof(qtyOnHandReserved), ref _qtyOnHandReserved, value);
        }

        private int _qtyOnOrder;
        public int qtyOnOrder {
            get => _qtyOnOrder;
            set => SetPropertyValue(nameof(qtyOnOrder), ref _qtyOnOrder, value);
        }

        private int _qtyOnOrderReserved;
        public int qtyOnOrderReserved {
            get => _qtyOnOrderReserved;
            set => SetPropertyValue(nameof(qtyOnOrderReserved), ref _qtyOnOrderReserved, value);
        }

        /// <summary>
        /// A price, not a cost, and not multiplied by any quantity here.
        /// </summary>
        private decimal _price;
        public decimal price {
            get => _price;
            set => SetPropertyValue(nameof(price), ref _price, value);
        }

        /// <summary>
        /// XPO requires this session constructor to materialize rows from the view.
        /// </summary>
        public SummaryQtyties(Session s) : base(s) {
        }
    }
}
