/*
 * A store's goal for one month, saved as a replicated XPO entity. It holds two groups of values:
 * the EP-prefixed settings, such as employee count and percentages above sales or the store KPI,
 * and the SG-prefixed store goal per metric. It owns its EmployeeGoal rows through the aggregated
 * "EmployeeGoalGoal" association. UpdateFromViewModel calls MapToGoal on the model and then copies
 * the store goal values from it. EntityType tells the replication base class that this object is a
 * Goal.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;
using XpM = DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    public class Goal : ReplicatedEntityBO
    {
        /// <summary>
        /// EPCalendarType defaults to fiscal. SGCalendarType is left at the enum's default value.
        /// </summary>
        public Goal(Session s) : base(s) { _epCalendarType = CalendarType.Fiscal; }

        private System.DateTime _goalMonth;
        private CalendarType _epCalendarType;

        /// <summary>
        /// The EP settings are nullable, so a setting left unset stays null rather than 0.
        /// </summary>
        private int? _epNumOfEmployees;
        private decimal? _epPercentAboveSales;
        private bool? _epStoreFiscalOrGoal;
        private decimal? _epPercentAboveStoreKPI;
        private decimal? _epStretchGoalPercentAbove;

        /// <summary>
        /// Store goal values per metric, also nullable.
        /// </summary>
        private CalendarType _sgCalendarType;
        private decimal? _sgSalesGoal;
        private decimal? _sgADSGoal;
        private decimal? _sgUPTGoal;
        private decimal? _sgAURGoal;
        private decimal? _sgConversionGoal;
        private decimal? _sgPPCGoal;
        private decimal? _sgFeatureItemGoal;
        private decimal? _suggestedSalesGoal;

        public System.DateTime GoalMonth
        {
            get
            {
                return _goalMonth;
            }
            set
            {
                SetPropertyValue("GoalMonth", ref _goalMonth, value);
            }
        }
        public int? EPNumOfEmployees
        {
            get
            {
                return _epNumOfEmployees;
            }
            set
            {
                SetPropertyValue("EPNumOfEmployees", ref _epNumOfEmployees, value);
            }
        }

        public decimal? EPPercentAboveSales
        {
            get
            {
                return _epPercentAboveSales;
            }
            set
            {
                SetPropertyValue("EPPercentAboveSales", ref _epPercentAboveSales, value);
            }
        }
        public CalendarType EPCalendarType
        {
            get { return _epCalendarType; }
            set { SetPropertyValue("EPCalendarType", ref _epCalendarType, value); }
        }
        public bool? EPStoreFiscalOrGoal
        {
            get { return _epStoreFiscalOrGoal; }
            set { SetPropertyValue("EPStoreFiscalOrGoal", ref _epStoreFiscalOrGoal, value); }
        }
        public decimal? EPPercentAboveStoreKPI
        {
            get { return _epPercentAboveStoreKPI; }
            set { SetPropertyValue("EPPercentAboveStoreKPI", ref _epPercentAboveStoreKPI, value); }
        }
        public decimal? EPStretchGoalPercentAbove
        {
            get { return _epStretchGoalPercentAbove; }
            set { SetPropertyValue("EPStretchGoalPercentAbove", ref _epStretchGoalPercentAbove, value); }
        }

        public CalendarType SGCalendarType
        {
            get { return _sgCalendarType; }
            set { SetPropertyValue("SGCalendarType", ref _sgCalendarType, value); }
        }

        public decimal? SGSalesGoal
        {
            get
            {
                return _sgSalesGoal;
            }
            set
            {
                SetPropertyValue("SGSalesGoal", ref _sgSalesGoal, value);
            }
        }

        public decimal? SGADSGoal
        {
            get
            {
                return _sgADSGoal;
            }
            set
            {
                SetPropertyValue("SGADSGoal", ref _sgADSGoal, value);
            }
        }

        public decimal? SGUPTGoal
        {
            get
            {
                return _sgUPTGoal;
            }
            set
            {
                SetPropertyValue("SGUPTGoal", ref _sgUPTGoal, value);
            }
        }

        public decimal? SGAURGoal
        {
            get
            {
                return _sgAURGoal;
            }
            set
            {
                SetPropertyValue("SGAURGoal", ref _sgAURGoal, value);
            }
        }

        public decimal? SGConversionGoal
        {
            get
            {
                return _sgConversionGoal;
            }
            set
            {
                SetPropertyValue("SGConversionGoal", ref _sgConversionGoal, value);
            }
        }

        public decimal? SGPPCGoal
        {
            get
            {
                return _sgPPCGoal;
            }
            set
            {
                SetPropertyValue("SGPPCGoal", ref _sgPPCGoal, value);
            }
        }

        public decimal? SGFeaturedItemGoal
        {
            get
            {
                return _sgFeatureItemGoal;
            }
            set
            {
                SetPropertyValue("SGFeaturedItemGoal", ref _sgFeatureItemGoal, value);
            }
        }

        /// <summary>
        /// Replication code reads this to tell which kind of entity it is handling.
        /// </summary>
        public override Charm.Objects.Specs.System.ReplicatedEntityType EntityType
        {
            get { return Charm.Objects.Specs.System.ReplicatedEntityType.Goal; }
        }

        /// <summary>
        /// This read-only value is not stored. Convert.ToInt32 returns the underlying integer of
        /// the EPCalendarType enum.
        /// </summary>
        [NonPersistent]
        public int epCalendarTypeAsInt
        {
            get { return Convert.ToInt32(_epCalendarType); }
        }

        /// <summary>
        /// Adds no checks of its own and returns whatever the base validation decides.
        /// </summary>
        public override bool validate()
        {
            return base.validate();
        }

        /// <summary>
        /// Aggregated marks the employee goals as parts of this goal, so XPO deletes them when the
        /// goal is deleted. The string passed to GetCollection must match this property's name.
        /// </summary>
        [Association("EmployeeGoalGoal", typeof(EmployeeGoal)),Aggregated]
        public XPCollection<EmployeeGoal> employeeGoals
        {
            get { return GetCollection<EmployeeGoal>("employeeGoals"); }
        }

        /// <summary>
        /// MapToGoal runs before any StoreGoal value is read, so whatever it does to the model
        /// takes effect before the copy. Only the SG sales, ADS, AUR, UPT and conversion values are
        /// set here. The SG PPC and featured-item values and all EP settings keep their current
        /// values.
        /// </summary>
        public void UpdateFromViewModel(Goals.GoalViewModel model)
        {
            model.MapToGoal();

            this.SGSalesGoal = model.StoreGoalSalesGoal;
            this.SGADSGoal = model.StoreGoalADSGoal;
            this.SGAURGoal = model.StoreGoalAURGoal;
            this.SGUPTGoal = model.StoreGoalUPTGoal;
            // Only the conversion goal goes through GoalViewModel.PercentAbsolut before it is
            // stored. The other values are copied as they are.
            this.SGConversionGoal = Goals.GoalViewModel.PercentAbsolut(model.StoreGoalConversionGoal);
        }

    }
}
