/*
 * Store performance row filled from GetStorePerformanceForMonthYear. Sales, units, tickets and
 * traffic are stored for the period and for last year (_Ly). ADS, UPT, AUR and conversion are
 * worked out on each read, and return 0 when their divisor is zero instead of throwing
 * DivideByZeroException.
 */
using DevExpress.Xpo;
using DevExpress.Xpo.DB;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Goals;

/// <summary>
/// NonPersistent keeps XPO from mapping it to a table; it is only filled from procedure results.
/// </summary>
[NonPersistent]
public class StoreGoalPerformanceModel
{
    //columns
    public decimal Sales { get; set; }
    public decimal ADS
    {
        get
        {
            if (Tickets == 0)
                return 0;
            // Sales 500 over 4 tickets gives an ADS of 125.
            return Sales / Tickets;
        }
    }

    public decimal UPT
    {
        get
        {
            if (Tickets == 0)
                return 0;
            // The decimal cast keeps int division from truncating: 7 units over 4 tickets gives
            // 1.75, not 1.
            return (decimal)Units / Tickets;
        }
    }
    public decimal AUR
    {
        get
        {
            if (Units == 0)
                return 0;
            return Sales / Units;
        }
    }
    public decimal Conversion
    {
        get
        {
            if (Traffic == 0)
                return 0;
            // A fraction, not a percentage: 30 tickets over 120 traffic gives 0.25.
            return (decimal)Tickets / Traffic;
        }
    }
    public int Units { get; set; }
    public int Tickets { get; set; }

    public int Traffic { get; set; }

    public decimal Sales_Ly { get; set; }
    /// <summary>
    /// The last-year ratios use the same formulas and zero guards on the _Ly columns.
    /// </summary>
    public decimal ADS_Ly
    {
        get
        {
            if (Tickets_Ly == 0)
                return 0;
            return Sales_Ly / Tickets_Ly;
        }
    }

    public decimal UPT_Ly
    {
        get
        {
            if (Tickets_Ly == 0)
                return 0;
            return (decimal)Units_Ly / Tickets_Ly;
        }
    }
    public decimal AUR_Ly
    {
        get
        {
            if (Units_Ly == 0)
                return 0;
            return Sales_Ly / Units_Ly;
        }
    }
    public decimal Conversion_Ly
    {
        get
        {
            if (Traffic_Ly == 0)
                return 0;
            return (decimal)Tickets_Ly / Traffic_Ly;
        }
    }
    public int Units_Ly { get; set; }
    public int Tickets_Ly { get; set; }

    public int Traffic_Ly { get; set; }

}
