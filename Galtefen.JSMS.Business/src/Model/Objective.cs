/*
 * Persists an objective: a description, a type (counter or sales) and a period (daily, weekly or
 * monthly), plus the set of per-user objective records linked to it. The nested enums give the
 * stored codes, and the static lookup tables pair those same codes with display names.
 * UserObjective rows join each objective to a user for one period with a target and an actual
 * value.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
{
	public partial class Objective : BaseDO
	{
        /// <summary>
        /// The codes are not consecutive: counter is 1 and sales is 20.
        /// </summary>
        public enum ObjectiveType
        {
            counter = 1,
            sales = 20
        }

        public enum ObjectivePeriod
        {
            daily = 1,
            weekly = 2,
            monthly = 3
        }
        /// <summary>
        /// A new table is built on every get. Its keys, 1 and 20, must stay equal to the
        /// ObjectiveType values, or labels will not match stored types.
        /// </summary>
        public static ReadonlyLookupTable objectiveTypeLookupTable
        {
            get
            {
                var t = new ReadonlyLookupTable();
                t.Add(1, "Counter");
                t.Add(20, "Sales");
                return t;
            }
        }
        /// <summary>
        /// Keys 1 to 3 mirror the ObjectivePeriod values, and the table is rebuilt on every read.
        /// </summary>
        public static ReadonlyLookupTable objectivePeriodLookupTable
        {
            get
            {
                var t = new ReadonlyLookupTable();
                t.Add(1, "Daily");
                t.Add(2, "Weekly");
                t.Add(3, "Monthly");
                return t;
            }
        }
		public Objective(Session sess) : base(sess) {}

        string _description;
        [Size(200)]
        public string description
        {
            get { return _description; }
            set { SetPropertyValue("description", ref _description, value); }
        }

        ObjectiveType _type;
        public ObjectiveType type
        {
            get { return _type; }
            set { SetPropertyValue("type", ref _type, value); }
        }

        ObjectivePeriod _period;
        public ObjectivePeriod period
        {
            get { return _period; }
            set { SetPropertyValue("period", ref _period, value); }
        }

        /// <summary>
        /// The "UserObjective" name pairs this collection with UserObjective.objective. Setting
        /// that reference on a UserObjective makes it appear here.
        /// </summary>
        [Association("UserObjective", typeof(UserObjective))]
        public XPCollection<UserObjective> userObjectives { get { return GetCollection<UserObjective>("userObjectives"); } }
	}
}
