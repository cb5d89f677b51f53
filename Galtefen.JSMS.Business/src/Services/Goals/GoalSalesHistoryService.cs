/*
 * Carries no state or behavior; constructing it does nothing beyond creating the instance.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Goals
{
	public class GoalSalesHistoryService
	{
		public GoalSalesHistoryService()
		{
		}
	}
}
