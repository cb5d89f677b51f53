/*
 * Holds store performance figures. StorePerformanceReportDaily is one day's traffic, tickets,
 * units, sales and ratio fields, all set by the caller. EmployeePerformanceReport is one
 * employee's regular and split sales, returns, hours, commission and email counts, and it works
 * out its ratios on read, returning zero in place of a division by zero. InvoiceUserKpiDetail
 * links an invoice to a user name.
 */
using System;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Admin.Security;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales {
    [NonPersistent]
    public class StorePerformanceReportDaily {
        public DateTime ReportDate { get; set; }
        public int Traffic { get; set; }
        public int Tickets { get; set; }
        public int Units { get; set; }
        public decimal Total { get; set; }
        public decimal Conversion { get; set; }
        public decimal ADS { get; set; }
        public decimal UPT { get; set; }
        public decimal AUR { get; set; }
        public decimal Returns { get; set; }
        public decimal ReturnRate { get; set; }

        public int nonRASTickets { get; set; }
        public decimal nonRASTotals { get; set; }
        public int nonRASUnits { get; set; }

    }

    [NonPersistent]
    public class EmployeePerformanceReport {
        public int UserId { get; set; }
        public string Name { get; set; }
        public bool InActive { get; set; }
        public decimal RegularSales { get; set; }
        public int RegularTickets { get; set; }
        public int RegularUnits { get; set; }
        public decimal SplitSales { get; set; }
        public int SplitTickets { get; set; }
        public decimal SplitUnits { get; set; }
        public decimal Returns { get; set; }
        public decimal ReturnRate { get; set; }
        public Decimal Hours { get; set; }
        public Decimal CommissionTotal { get; set; }

        public int emailTickets { get; set; }
        public int emailCaptures{ get; set; }
        public Decimal emailCapturePct { get; set; }

        public int anonInvoices  { get; set; }

        public int createdSplitTickets { get; set; }

        /// <summary>
        /// Regular sales divided by regular tickets, returning 0 when there are no tickets. For
        /// example, 1,000 over 4 tickets gives 250.
        /// </summary>
        [NonPersistent]
        public decimal Ads {
            get {
                if(this.RegularTickets == 0) {
                    return Decimal.Zero;
                } else {
                    return this.RegularSales / this.RegularTickets;
                }
            }
        }

        /// <summary>
        /// Both counts are turned into decimals first so the division keeps its fraction: 7 units
        /// over 2 tickets gives 3.5, where integer division would give 3.
        /// </summary>
        public decimal Upt {
            get {
                if (this.RegularTickets == 0) {
                    return Decimal.Zero;
                } else {
                    return Convert.ToDecimal(this.RegularUnits) / Convert.ToDecimal(this.RegularTickets);
                }
            }
        }

        /// <summary>
        /// Regular sales per regular unit, returning 0 when there are no units. For example, 300
        /// over 6 units gives 50.
        /// </summary>
        public decimal Aur {
            get {
                if (this.RegularUnits == 0) {
                    return Decimal.Zero;
                } else {
                    return this.RegularSales / this.RegularUnits;
                }
            }
        }

        [NonPersistent]
        public User user { get; set; }

        /// <summary>
        /// Returns an empty string when no user is attached, so report bindings need no null check
        /// on user.
        /// </summary>
        [NonPersistent]
        public String CompanyIdNumber {
            get {
                if (this.user == null) {
                    return "";
                } else {
                    return this.user.CompanyIdNumber;
                }
            }
        }

        /// <summary>
        /// Divides the commission total, not sales, by hours, and returns 0 if either is zero. For
        /// example, 400 in commission over 8 hours gives 50.
        /// </summary>
        [NonPersistent]
        public decimal SalesPerHour {
            get {
                if (this.CommissionTotal == 0M || this.Hours == 0M) return 0;
                else {
                    return this.CommissionTotal / this.Hours;
                }
            }
        }
    }

    [NonPersistent]
    public class InvoiceUserKpiDetail {
        public int Id { get; set; }
        public int InvoiceId { get; set; }
        public string InvoiceNumber{ get; set; }
        public string UserName { get; set; }
    }
}
