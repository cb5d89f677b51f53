/*
 * Row shape for sales per product classification option: cost of goods sold, sales and units with
 * their percentage shares, margin, average units and cost, and turn; [NonPersistent] keeps XPO
 * from mapping it to a table.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    [NonPersistent]
    public class SalesByClassificationReport {
        public Int32 ProductClassificationOptionId { get; set; }
        public String ProductClassificationOptionName { get; set; }
        public Decimal CostOfGoodsSold { get; set; }
        public Decimal TotalSales { get; set; }
        public Decimal PctSales { get; set; }
        public Int32 TotalUnits { get; set; }
        public Decimal PctUnits { get; set; }
        public Decimal Margin { get; set; }
        /// <summary>
        /// Average units is an integer, so fractions are lost.
        /// </summary>
        public Int32 avgUnits { get; set; }
        /// <summary>
        /// Unlike avgUnits, this average is a Decimal, so its fraction is kept.
        /// </summary>
        public Decimal avgCost { get; set; }
        public Decimal Turn { get; set; }
    }
}
