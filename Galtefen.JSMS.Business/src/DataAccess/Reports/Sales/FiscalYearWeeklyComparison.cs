/*
 * Carries one fiscal week's prior-year (py_) and current-year (y_) sales, tickets, units and
 * traffic, with month-to-date and year-to-date running totals, and derives comparison figures from
 * them. The ratio properties divide these stored counts and return zero whenever the divisor is
 * zero. The *_is_up properties pass each prior-year and current-year pair through isUp to get 1, 0
 * or -1. The *_pct properties give the fractional change against the prior year, again zero on a
 * zero base. All derived values are recomputed on every read from the stored fields, so no call
 * order is needed.
 */
using System;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    /// <summary>
    /// NonPersistent tells XPO not to map this class to a database table.
    /// </summary>
    [NonPersistent]
    public class FiscalYearWeeklyComparison {

        public int fisc_week { get; set; }
        public int fisc_month { get; set; }

        public DateTime py_sow { get; set; }
        public DateTime py_eow { get; set; }

        public DateTime y_sow { get; set; }
        public DateTime y_eow { get; set; }

        public decimal py_sales { get; set; }

        public decimal y_sales { get; set; }

        public int py_tickets { get; set; }

        public int y_tickets { get; set; }

        public int py_units { get; set; }

        public int y_units { get; set; }

        public decimal py_month_running { get; set; }

        public decimal y_month_running { get; set; }

        public int py_tickets_month_running { get; set; }

        public int y_tickets_month_running { get; set; }

        public int py_units_month_running { get; set; }

        public int y_units_month_running { get; set; }

        public decimal py_year_running { get; set; }

        public decimal y_year_running { get; set; }

        public int py_tickets_year_running { get; set; }

        public int y_tickets_year_running { get; set; }

        public int py_units_year_running { get; set; }

        public int y_units_year_running { get; set; }

        public int py_traffic { get; set; }

        public int y_traffic { get; set; }

        /// <summary>
        /// The fixed year 2000 and day 1 only serve to build a date whose abbreviated month name is
        /// formatted in the current culture: fisc_month 3 gives "Mar" under an English culture, and
        /// a value outside 1 to 12 makes the DateTime constructor throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public string monthString {
            get {
                return new DateTime( 2000, fisc_month, 1 ).ToString( "MMM" );
            }
        }
        public decimal py_Ads {
            get {
                // Sales per ticket, with zero instead of a DivideByZeroException when there are no
                // tickets; for example 1000 in sales over 40 tickets gives 25.
                if ( py_tickets == 0 ) {
                    return decimal.Zero;
                }
                return py_sales / (decimal) py_tickets;
            }
        }

        public decimal y_Ads {
            get {
                if ( y_tickets == 0 ) {
                    return decimal.Zero;
                }
                return y_sales / (decimal) y_tickets;
            }
        }

        public decimal py_Upt {
            get {
                if ( py_tickets == 0 ) {
                    return decimal.Zero;
                }
                // Both counts are cast to decimal so the division is not integer division: 90
                // units over 40 tickets gives 2.25 rather than 2.
                return (decimal) py_units / (decimal) py_tickets;
            }
        }

        public decimal y_Upt {
            get {
                if ( y_tickets == 0 ) {
                    return decimal.Zero;
                }
                return (decimal) y_units / (decimal) y_tickets;
            }
        }

        public decimal py_Aur {
            get {
                // Sales per unit, so the guard is on units rather than tickets.
                if ( py_units == 0 ) {
                    return decimal.Zero;
                }
                return py_sales / (decimal) py_units;
            }
        }

        public decimal y_Aur {
            get {
                if ( y_units == 0 ) {
                    return decimal.Zero;
                }
                return y_sales / (decimal) y_units;
            }
        }

        /// <summary>
        /// Tickets as a fraction of traffic, not a percentage: 30 tickets over 120 traffic gives
        /// 0.25.
        /// </summary>
        public decimal py_Conv {
            get {
                if ( py_traffic == 0 ) {
                    return decimal.Zero;
                }

                return (decimal) py_tickets / (decimal) py_traffic;
            }
        }

        public decimal y_Conv {
            get {
                if ( y_traffic == 0 ) {
                    return decimal.Zero;
                }

                return (decimal) y_tickets / (decimal) y_traffic;
            }
        }

        /// <summary>
        /// Returns 1 when the current-year value is higher, -1 when it is lower and 0 when they are
        /// equal; this overload never returns null.
        /// </summary>
        private int? isUp( int py , int y ) {
            if ( py == y ) {
                return 0;
            }

            if ( y > py ) {
                return 1;
            }
            else {
                return -1;
            }
        }

        private int? isUp( decimal py , decimal y ) {
            if ( py == y ) {
                return 0;
            }

            if ( y > py ) {
                return 1;
            }
            else {
                return -1;
            }
        }

        /// <summary>
        /// Returns null when either value is missing, otherwise unwraps both and uses the decimal
        /// comparison.
        /// </summary>
        private int? isUp( decimal? py , decimal? y ) {
            if ( py == null || y == null ) {
                return null;
            }
            return this.isUp( (decimal) py , (decimal) y );
        }

        public int? sales_are_up {
            get {
                return this.isUp( this.py_sales , this.y_sales );
            }
        }

        public int? tickets_are_up {
            get {
                return this.isUp( this.py_tickets , this.y_tickets );
            }
        }

        public int? units_are_up {
            get {
                return this.isUp( this.py_units , this.y_units );
            }
        }

        public int? traffic_is_up {
            get {
                return this.isUp( this.py_traffic , this.y_traffic );
            }
        }

        /// <summary>
        /// Because a zero traffic count makes the ratio zero, a prior year without traffic and a
        /// current conversion of 0.2 compares as 1.
        /// </summary>
        public int? conversion_is_up {
            get {
                return this.isUp( this.py_Conv , this.y_Conv );
            }
        }

        public int? ads_is_up {
            get {
                return this.isUp( this.py_Ads , this.y_Ads );
            }
        }

        public int? upt_is_up {
            get {
                return this.isUp( this.py_Upt , this.y_Upt );
            }
        }

        public int? aur_is_up {
            get {
                return this.isUp( this.py_Aur , this.y_Aur );
            }
        }

        /// <summary>
        /// The result is a fraction, not multiplied by 100: prior 1000 and current 1100 give 0.1. A
        /// zero prior-year base returns 0, which reads the same as no change.
        /// </summary>
        public decimal sales_pct {
            get {
                if ( this.py_sales == 0m ) {
                    return 0m;
                }
                return ( this.y_sales - this.py_sales ) / this.py_sales;
            }
        }

        public decimal tickets_pct {
            get {
                if ( this.py_tickets == 0 ) {
                    return 0;
                }
                // The subtraction happens in int and only the difference is cast, so 44 against 40
                // tickets gives 4 / 40 = 0.1 instead of an integer 0.
                return (decimal) ( this.y_tickets - this.py_tickets ) / (decimal) this.py_tickets;
            }
        }

        public decimal units_pct {
            get {
                if ( this.py_units == 0 ) {
                    return 0;
                }

                return (decimal) ( this.y_units - this.py_units ) / (decimal) this.py_units;
            }
        }

        public decimal traffic_pct {
            get {
                if ( this.py_traffic == 0 ) {
                    return 0;
                }

                return (decimal) ( this.y_traffic - this.py_traffic ) / (decimal) this.py_traffic;
            }
        }

        /// <summary>
        /// py_Ads is already zero when py_tickets is zero, so this guard also covers a prior year
        /// without tickets.
        /// </summary>
        public decimal ads_pct {
            get {
                if ( this.py_Ads == 0m ) {
                    return 0;
                }

                return ( this.y_Ads - this.py_Ads ) / this.py_Ads;
            }
        }

        public decimal upt_pct {
            get {
                if ( this.py_Upt == 0m ) {
                    return 0;
                }

                return ( this.y_Upt - this.py_Upt ) / this.py_Upt;
            }
        }

        public decimal aur_pct {
            get {
                if ( this.py_Aur == 0m ) {
                    return 0m;
                }

                return ( this.y_Aur - this.py_Aur ) / this.py_Aur;
            }
        }

        public decimal conv_pct {
            get {
                if ( this.py_Conv == 0m ) {
                    return 0m;
                }

                // Works on the derived conversion fractions, so a rise from 0.20 to 0.25 gives
                // 0.25, a relative change, not the 0.05 difference in points.
                return (this.y_Conv - this.py_Conv) / this.py_Conv;
            }
        }
    }
}
