/*
 * Handles user administration. SecurityUsersManager fills a bound collection with non-hidden users
 * and creates detail managers that edit a new or existing user in its own session.
 * SecurityUserDetailManager blocks a commit when another user already has the same login, compared
 * without regard to case.
 */
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security.Users
{
  public class SecurityUserDetailManager : TransactionalDetailManager<User>
  {
		/// <summary>
		/// Shares the parent manager's application session and XPO session, and starts on a new
		/// user.
		/// </summary>
		public SecurityUserDetailManager(Manager m) : base(m.appSession, m.xpoSession)
    {
      createNew();
    }

    public SecurityUserDetailManager(Manager m, User g) : base(m.appSession, m.xpoSession)
    {
      this.load(g);
    }

    public User user
    {
      get { return bo; }
    }

    public bool allowChangeName
    {
      // Only the account named exactly "admin" cannot be renamed; the comparison is
      // case-sensitive.
      get { return user.UserName != "admin"; }
    }

    public override void commitChanges()
    {
      // Errors are gathered in one exception that is thrown only if it is not empty. The login
      // check lowercases both sides and skips the user being edited, so saving an unchanged login
      // passes.
      ValidationFailedException e = new ValidationFailedException();

      //Check if the login is used by someone
      if (storage<User>().Where<User>(user => user.UserName.ToLower() == this.user.UserName.ToLower() && user.id != this.user.id).Count() > 0)
      {
        e.errors.Add("Login '" + user.UserName + "' already used by someone else.");
      }

      if (e.errors.Count > 0) throw e;

      base.commitChanges();
    }
  }

  public class SecurityUsersManager : Manager
  {

    private SecurityData _data;

    public SecurityUsersManager(AppSession s) : base(s)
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
      col.Session = xpoSession;
      // Hidden users are filtered out in memory after getAllUsers returns.
      col.AddRange(_data.getAllUsers().Where<User>(user => !user.IsHidden).ToList());
    }
  }
}
