/*
 * Holds sales KPI figures. KPI is a single row with a fulfilled date, quantity, total and name.
 * KPIBreakDown splits one user's units and sales totals across nine named product groups plus an
 * Other bucket, and sums them on read.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using System;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public class KPI
    {
        public DateTime fulfilledDate { get; set; }
        public int qty { get; set; }
        public Decimal total { get; set; }
        public String name { get; set; }

    }

    public class KPIBreakDown {

        public string userName { get; set; }
        public User user { get; set; }

        public int unitsMomentsGold { get; set; }
        public int unitsMomentsBracelets { get; set; }
        public int unitsCompose { get; set; }
        public int unitsLovePods { get; set; }
        public int unitsMomentsSilver { get; set; }
        public int unitsNecklaceConcepts { get; set; }
        public int unitsLiquidSilver { get; set; }
        public int unitsWatches { get; set; }
        public int unitsStories { get; set; }
        public int unitsOther { get; set; }

        /// <summary>
        /// Computed on every read from the ten unit fields and never stored, so a new group field
        /// must be added to this sum or it is left out of the total. For example, 2 watch units and
        /// 3 other units give 5.
        /// </summary>
        public int unitsTotal { get {
                return this.unitsMomentsGold + this.unitsMomentsBracelets + this.unitsCompose + this.unitsLovePods +
                    this.unitsMomentsSilver + this.unitsNecklaceConcepts + this.unitsLiquidSilver + this.unitsWatches +
                    this.unitsStories + this.unitsOther;
            }
        }

        public Decimal totalMomentsGold { get; set; }
        public Decimal totalMomentsBracelets { get; set; }
        public Decimal totalCompose { get; set; }
        public Decimal totalLovePods { get; set; }
        public Decimal totalMomentsSilver { get; set; }
        public Decimal totalNecklaceConcepts { get; set; }
        public Decimal totalLiquidSilver { get; set; }
        public Decimal totalWatches { get; set; }
        public Decimal totalStories { get; set; }
        public Decimal totalOther { get; set; }

        /// <summary>
        /// Same sum over the ten decimal totals, and decimal addition keeps cents exact: 10.50 plus
        /// 4.25 gives 14.75.
        /// </summary>
        public Decimal totalTotal { get {
                return this.totalMomentsGold + this.totalMomentsBracelets + this.totalCompose + this.totalLovePods +
                    this.totalMomentsSilver + this.totalNecklaceConcepts + this.totalLiquidSilver + this.totalWatches +
                    this.totalStories + this.totalOther;
            }
        }
    }
}
