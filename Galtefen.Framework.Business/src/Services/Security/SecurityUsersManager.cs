/*
 * User administration. It creates detail managers for new or existing users that share its
 * session, and it fills an XPCollection with every user that is not hidden.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Services.Base;
using Galtefen.Framework.Business.Services.Security.Users;
using System.Linq;


namespace Galtefen.Framework.Business.Services.Security;

public class SecurityUsersManager : Manager
{
	private SecurityData _data;

	public SecurityUsersManager(AppSession s)
		: base(s)
	{
		_data = new SecurityData(xpoSession);
	}

	public SecurityUserDetailManager getNewUserDetailManager()
	{
		return new SecurityUserDetailManager(this);
	}

	public SecurityUserDetailManager getNewUserDetailManager(User u)
	{
		return new SecurityUserDetailManager(this, u);
	}

	public void attachUserXPCollection(XPCollection col)
	{
		// The collection is bound to this manager's session before the users are added, since
		// those users were loaded in that session.
		col.Session = xpoSession;
		col.AddRange(
			_data
			.getAllUsers()
			.Where(user => !user.isHidden)
			.ToList()
		);
	}
}
