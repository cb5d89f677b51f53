/*
 * Persists one user's objective for one period. It links an Objective and a User, sets the
 * period's start and end dates, and pairs a target value with the actual value reached. The target
 * and actual values are decimals, so they can hold counts or sales amounts.
 */
using System;
using DevExpress.Xpo;
using Galtefen.Framework.Business;

namespace Galtefen.JSMS.Business.Model
{	
	[Persistent()]
	public partial class UserObjective : BaseDO
	{
		public UserObjective(Session sess) : base(sess) {}
		
		Objective _objective;
		/// <summary>
		/// Stored in the ObjectiveId column. The "UserObjective" association name links it to
		/// Objective.userObjectives.
		/// </summary>
		[DevExpress.Xpo.Association("UserObjective", typeof(Objective)),
		DevExpress.Xpo.Persistent("ObjectiveId")]
		public Objective objective 
		{ 
			get { return _objective; }
			set { SetPropertyValue("objective", ref _objective, value); }
			}	
		
		User _user;
		/// <summary>
		/// Stored in the UserId column. This reference has no association, so User keeps no
		/// collection of these records.
		/// </summary>
		[DevExpress.Xpo.Persistent("UserId")]
		public User user 
		{ 
			get { return _user; }
			set { SetPropertyValue("user", ref _user, value); }
			}	
		
		DateTime _periodStartDate;
		public DateTime periodStartDate
		{
			get { return _periodStartDate; }
			set { SetPropertyValue("periodStartDate", ref _periodStartDate, value); }
		}
		
		DateTime _periodEndDate;
		public DateTime periodEndDate
		{
			get { return _periodEndDate; }
			set { SetPropertyValue("periodEndDate", ref _periodEndDate, value); }
		}
		
		Decimal _objectiveTarget;
		public Decimal objectiveTarget
		{
			get { return _objectiveTarget; }
			set { SetPropertyValue("objectiveTarget", ref _objectiveTarget, value); }
		}
		
		Decimal _objectiveActual;
		public Decimal objectiveActual
		{
			get { return _objectiveActual; }
			set { SetPropertyValue("objectiveActual", ref _objectiveActual, value); }
		}
	}
}
