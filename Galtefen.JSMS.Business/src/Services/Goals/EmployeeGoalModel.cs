/*
 * Works out how close one employee's actual sales, ADS, UPT and AUR figures are to their goals,
 * and to stretch goals raised by a fractional percentage. LoadData copies the name and the four
 * goals from an EmployeeGoal, derives each stretch goal and then each ratio. It never sets the
 * four Actual values, so callers must assign them before calling it, or the stretch actuals and
 * most ratios come out null.
 */
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Goals
{
    public class EmployeeGoalModel
    {
        public EmployeeGoalModel()
        {

        }

        public string EmployeeName { get; set; }

        public decimal? ActualSales { get; set; }
        public decimal? SalesGoal { get; set; }
        public decimal? PercentToSalesGoal { get; set; }
        public decimal? ActualADS { get; set; }
        public decimal? ADSGoal { get; set; }
        public decimal? PercentToADSGoal { get; set; }
        public decimal? ActualUPT { get; set; }
        public decimal? UPTGoal { get; set; }
        public decimal? PercentToUPTGoal { get; set; }
        public decimal? ActualAUR { get; set; }
        public decimal? AURGoal { get; set; }
        public decimal? PercentToAURGoal { get; set; }
        public decimal? StretchActualSales { get; set; }
        public decimal? StretchSalesGoal { get; set; }
        public decimal? StretchPercentToSalesGoal { get; set; }
        public decimal? StretchActualADS { get; set; }
        public decimal? StretchADSGoal { get; set; }
        public decimal? StretchPercentToADSGoal { get; set; }
        public decimal? StretchActualUPT { get; set; }
        public decimal? StretchUPTGoal { get; set; }
        public decimal? StretchPercentToUPTGoal { get; set; }
        public decimal? StretchActualAUR { get; set; }
        public decimal? StretchAURGoal { get; set; }
        public decimal? StretchPercentToAURGoal { get; set; }


        /// <summary>
        /// This is a fraction, not a whole percent: 0.1 raises every goal by ten percent in
        /// LoadData.
        /// </summary>
        public decimal? StretchPercentage { get; set; }

        /// <summary>
        /// Throws if employeeGoal or its Employee is null.
        /// </summary>
        public void LoadData(EmployeeGoal employeeGoal, decimal? stretchPercentage)
        {
            int er = 1;

            StretchPercentage = stretchPercentage;

            EmployeeName = employeeGoal.Employee.Name;
            SalesGoal = employeeGoal.SalesGoal;

			ADSGoal = employeeGoal.ADSGoal;
            UPTGoal = employeeGoal.UPTGoal;
            AURGoal = employeeGoal.AURGoal;

            // These read whatever Actual values were set before the call, so an Actual assigned
            // afterward leaves its stretch copy stale.
            StretchActualSales = this.ActualSales;
            StretchActualADS = this.ActualADS;
            StretchActualUPT = this.ActualUPT;
            StretchActualAUR = this.ActualAUR;

            // The stretch goal is the goal times one plus the stretch fraction: goal 200 with 0.1
            // gives 220. A null goal or a null StretchPercentage gives null.
            this.StretchSalesGoal = (SalesGoal * StretchPercentage) + SalesGoal;
            this.StretchADSGoal = (ADSGoal * StretchPercentage) + ADSGoal;
            this.StretchUPTGoal = (UPTGoal * StretchPercentage) + UPTGoal;
            this.StretchAURGoal = (AURGoal * StretchPercentage) + AURGoal;

            // 1 - (goal - actual) / goal equals actual / goal: goal 200 and actual 150 give 1 -
            // 50/200 = 0.75, and actual 250 gives 1.25. A zero goal gives 0 instead of dividing by
            // zero, while a null goal fails the == 0 test and makes the whole result null.
            this.PercentToSalesGoal = SalesGoal == 0 ? 0 : er - ((SalesGoal - ActualSales) / SalesGoal);
            this.PercentToADSGoal = ADSGoal == 0 ? 0 : er - ((ADSGoal - ActualADS) / ADSGoal);
            this.PercentToUPTGoal = UPTGoal == 0 ? 0 : er - ((UPTGoal - ActualUPT) / UPTGoal);
            this.PercentToAURGoal = AURGoal == 0 ? 0 : er - ((AURGoal - ActualAUR) / AURGoal);


            // This is the same ratio against the stretch goal: actual 150 over 220 gives about
            // 0.68.
            this.StretchPercentToSalesGoal = StretchSalesGoal == 0 ? 0 : er - ((StretchSalesGoal - ActualSales) / StretchSalesGoal);
            this.StretchPercentToADSGoal = StretchADSGoal == 0 ? 0 : er - ((StretchADSGoal - ActualADS) / StretchADSGoal);
            this.StretchPercentToUPTGoal = StretchUPTGoal == 0 ? 0 : er - ((StretchUPTGoal - ActualUPT) / StretchUPTGoal);
            this.StretchPercentToAURGoal = StretchAURGoal == 0 ? 0 : er - ((StretchAURGoal - ActualAUR) / StretchAURGoal);
        }
    }
}
