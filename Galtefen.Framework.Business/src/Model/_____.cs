/*
 * ChangeDetail is a plain holder for one property's name, original value and new value, with no
 * persistence or checks. UserSetting is a Setting linked to a User through the column UserId. It
 * has a unique index over user and setting name, so each user holds a given name once.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model.Settings;

namespace Galtefen.Framework.Business.Model;

public class ChangeDetail
{
	private string _propertyName;

	private object _originalValue;

	private object _newValue;

	public string propertyName
	{
		get
		{
			return _propertyName;
		}
		set
		{
			_propertyName = value;
		}
	}

	public object newValue
	{
		get
		{
			return _newValue;
		}
		set
		{
			_newValue = value;
		}
	}

	public object originalValue
	{
		get
		{
			return _originalValue;
		}
		set
		{
			_originalValue = value;
		}
	}
}


public class UserSetting : Setting
{
	private User _user;

	[Association("UserSettings", typeof(UserSetting), UseAssociationNameAsIntermediateTableName = true)]
	[Persistent("UserId")]
	[Indexed("setting", Unique = true, Name = "IXUSerSetting")]
	public User user
	{
		get
		{
			return _user;
		}
		set
		{
			SetPropertyValue("user", ref _user, value);
		}
	}

	public UserSetting(Session session)
		: base(session)
	{
	}
}
