/*
 * Edits one User inside the parent manager's session. allowChangeName is false only for the user
 * named "admin". commitChanges throws ValidationFailedException if another user already has the
 * same login ignoring case, for example "Admin" against "admin".
 */
using DevExpress.Xpo;
using System.Linq;

namespace Galtefen.Framework.Business.Services.Security.Users;

public class SecurityUserDetailManager : TransactionalDetailManager<User>
{
	public User user => bo;

	public bool allowChangeName => bo.userName != "admin";

	public SecurityUserDetailManager(Manager m)
		: base(m.appSession, m.xpoSession)
	{
		createNew();
	}

	public SecurityUserDetailManager(Manager m, User g)
		: base(m.appSession, m.xpoSession)
	{
		load(g);
	}

	public override void commitChanges()
	{
		ValidationFailedException ex = new ValidationFailedException();

		// Excluding this user's own id lets an existing user save without changing the login.
		int nUsers = storage<User>().Where(user => user.userName.ToLower() == this.user.userName.ToLower() && user.id != this.user.id).Count();

		if(nUsers > 0)
		{
			ex.errors.Add(string.Format("Login '{0}' already used by someone else.", this.user.userName));
		}

		if (ex.errors.Count > 0)
			throw ex;

		base.commitChanges();
	}
}
