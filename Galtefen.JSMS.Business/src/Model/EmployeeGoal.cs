/*
 * One employee's monthly targets for several sales metrics, held as a persisted XPO object that
 * belongs to a Goal through the "EmployeeGoalGoal" association. Each target is nullable, so a
 * metric with no target stays null rather than 0. UpdateFromSuggestions fills some targets from
 * the suggested values on a GoalViewModel, and each value goes through its property setter.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model
{
    public class EmployeeGoal : BaseDO, Charm.Objects.Specs.IIdentifiedByGid
    {
        /// <summary>
        /// New employee goals start with the fiscal calendar type.
        /// </summary>
        public EmployeeGoal(Session s) : base(s) 
        {
            _calendarType = CalendarType.Fiscal;
        }

        private System.DateTime _goalMonth;
        private System.Guid _gid;
        private CalendarType _calendarType;
        private Admin.Security.User _employee;

        /// <summary>
        /// These seven nullable values are the per-metric targets. Null means no target has been
        /// set for that metric.
        /// </summary>
        private decimal? _salesGoal;
        private decimal? _adsGoal;
        private decimal? _uptGoal;
        private decimal? _aurGoal;
        private decimal? _conversionGoal;
        private decimal? _ppcGoal;
        private decimal? _featuredItemGoal;

        /// <summary>
        /// The month this set of targets applies to.
        /// </summary>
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

        public decimal? SalesGoal
        {
            get
            {
                return _salesGoal;
            }
            set
            {
                SetPropertyValue("SalesGoal", ref _salesGoal, value);
            }
        }

        public decimal? ADSGoal
        {
            get
            {
                return _adsGoal;
            }
            set
            {
                SetPropertyValue("ADSGoal", ref _adsGoal, value);
            }
        }

        public decimal? UPTGoal
        {
            get
            {
                return _uptGoal;
            }
            set
            {
                SetPropertyValue("UPTGoal", ref _uptGoal, value);
            }
        }

        public decimal? AURGoal
        {
            get
            {
                return _aurGoal;
            }
            set
            {
                SetPropertyValue("AURGoal", ref _aurGoal, value);
            }
        }

        public decimal? ConversionGoal
        {
            get
            {
                return _conversionGoal;
            }
            set
            {
                SetPropertyValue("ConversionGoal", ref _conversionGoal, value);
            }
        }

        public decimal? PPCGoal
        {
            get
            {
                return _ppcGoal;
            }
            set
            {
                SetPropertyValue("PPCGoal", ref _ppcGoal, value);
            }
        }

        public decimal? FeaturedItemGoal
        {
            get
            {
                return _featuredItemGoal;
            }
            set
            {
                SetPropertyValue("FeaturedItemGoal", ref _featuredItemGoal, value);
            }
        }

        /// <summary>
        /// No value is assigned here at construction, unlike the lookup entities that create a Gid
        /// up front. Any Gid must be set by the caller.
        /// </summary>
        public System.Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue("Gid", ref _gid, value); }
        }

        private Goal _goal;

        /// <summary>
        /// This is the child end of the association whose other end is Goal.employeeGoals. The link
        /// is stored in the GoalId column.
        /// </summary>
        [Persistent("GoalId"), Association("EmployeeGoalGoal", typeof(Goal))]
        public Goal goal
        {
            get { return _goal; }
            set { SetPropertyValue("goal", ref _goal, value); }
        }

        /// <summary>
        /// Only the ADS, AUR, sales and UPT targets are overwritten from the model's suggestions.
        /// The conversion, PPC and featured-item targets keep their current values. Each assignment
        /// goes through the setter, so the changes are tracked like any other edit.
        /// </summary>
        public void UpdateFromSuggestions(Goals.GoalViewModel goalModel)
        {
            this.ADSGoal = goalModel.SuggestedADSGoal;
            this.AURGoal = goalModel.SuggestedAURGoal;
            this.SalesGoal = goalModel.SuggestedSalesGoal;
            this.UPTGoal = goalModel.SuggestedUPTGoal;

        }

        /// <summary>
        /// The user these targets belong to.
        /// </summary>
        public Admin.Security.User Employee
        {
            get { return _employee; }
            set { SetPropertyValue("Employee", ref _employee, value); }
        }

    }
}
