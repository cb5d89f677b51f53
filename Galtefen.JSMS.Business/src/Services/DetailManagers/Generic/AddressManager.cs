/*
 * Narrows the transactional detail manager to Address types, passing the application and XPO
 * sessions straight to the base constructor.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.DetailManagers.Generic
{
	public class AddressManager<T> : TransactionalDetailManager<T> where T : Address
	{
		public AddressManager(AppSession app, Session xpoSession) : base(app, xpoSession)
		{
		}
	}
}
