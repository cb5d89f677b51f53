/*
 * Wraps one XPO session for sign-in lookups and user upkeep. The query properties build a fresh
 * XPQuery on each access and the lookup methods filter them. New, SaveChanges and the
 * parameterless Delete act on the user held in the user field, so New or the setter must run
 * first.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.Framework.Business.Services.Security;

public class SecurityData
{
	private Session _session;

	private User _user;

	private XPServerCollectionSource _xpsUsers;

	public XPQuery<User> UserStorage => new XPQuery<User>(_session);

	public XPQuery<Function> functionStorage => new XPQuery<Function>(_session);

	public XPQuery<Galtefen.Framework.Business.Model.Settings.SystemSetting> systemStorage => new XPQuery<Galtefen.Framework.Business.Model.Settings.SystemSetting>(_session);

	public User user
	{
		get
		{
			return _user;
		}
		set
		{
			_user = value;
		}
	}

	public SecurityData(Session s)
	{
		_session = s;
	}

	public User getUser(string userName, string password)
	{
		IQueryable<User> query = UserStorage.Where((User user) => user.userName.ToLower() == userName.ToLower() && user.password == password);
		// Count and First are two database round trips. Zero or several matches return null; for
		// example, a user name stored twice in different case returns null.
		if (query.Count() == 1)
		{
			return query.First();
		}
		return null;
	}

	public CustomerType getCustomer<CustomerType>(string userName, string password) where CustomerType : IWebCustomer
	{
		IQueryable<CustomerType> query = new XPQuery<CustomerType>(_session).Where((CustomerType user) => user.email.ToLower() == userName.ToLower() && user.webPassword == password);
		if (query.Count() == 1)
		{
			return query.First();
		}
		return default(CustomerType);
	}

	public CustomerType getCustomerByGuid<CustomerType>(Guid g) where CustomerType : IWebCustomer
	{
		IQueryable<CustomerType> query = new XPQuery<CustomerType>(_session).Where((CustomerType user) => user.customerId == g);
		if (query.Count() == 1)
		{
			return query.First();
		}
		return default(CustomerType);
	}

	public User getAdminUser()
	{
		IQueryable<User> query = UserStorage.Where((User user) => user.userName.ToLower() == "admin".ToLower());
		if (query.Count() == 1)
		{
			return query.First();
		}
		return null;
	}

	public User New()
	{
		return _user = new User(_session);
	}

	public void SaveChanges()
	{
		_user.Save();
	}

	public Function getFunctionByFullName(string fn)
	{
		// ToList reads every Function into memory before filtering, so the case-insensitive match
		// runs in .NET; no match gives null and several give the first.
		return functionStorage.ToList().Where((Function f) => f.fullName.ToLower() == fn.ToLower()).FirstOrDefault();
	}

	public void Delete(User usr)
	{
		usr.Delete();
	}

	public void Delete()
	{
		_user.Delete();
	}

	public int getUserCount()
	{
		return UserStorage.Count();
	}

	public List<User> getAllUsers()
	{
		return UserStorage.ToList();
	}

	public XPServerCollectionSource getUsersListSource()
	{
		// The source is created once and then reused, and reload needs this to have run first,
		// since _xpsUsers stays null until then.
		if (_xpsUsers == null)
		{
			_xpsUsers = new XPServerCollectionSource(_session, typeof(User));
		}
		return _xpsUsers;
	}

	public void reload()
	{
		_xpsUsers.Reload();
	}

	internal string getStoreName()
	{
		var storeSetting = systemStorage.FirstOrDefault((Galtefen.Framework.Business.Model.Settings.SystemSetting ss) => ss.setting == "system.storename");
		// A missing store-name setting returns null rather than an empty string.
		return storeSetting == null ? null : storeSetting.value.ToString();
	}
}
