/*
 * Tree of named security functions, where each constructor adds the new instance to the shared
 * static list. fullName and level walk up the parent chain on every call.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.Framework.Business.Model.Security;

public class SecFunctionDef
{
	public static List<SecFunctionDef> securityFunctionDefs = new List<SecFunctionDef>();

	private String _name;

	private SecFunctionDef _parent;

	public SecFunctionDef parent
	{
		get
		{
			return _parent;
		}
	}

	public String name
	{
		get
		{
			return _name;
		}
	}

	public String fullName
	{
		get
		{
			if (_parent != null)
			{
				// For "Edit" under "Users" under the root "Admin", fullName is "Admin.Users.Edit"
				// and level is 2.
				return _parent.fullName + "." + name;
			}
			else
			{
				return name;
			}
		}
	}

	public int level
	{
		get
		{
			if (_parent == null)
			{
				return 0;
			}
			else
			{
				return 1 + _parent.level;
			}
		}
	}

	public SecFunctionDef(String name, SecFunctionDef parent)
	{
		_name = name;
		_parent = parent;

		securityFunctionDefs.Add(this);
	}

	public SecFunctionDef(String name)
		: this(name, null)
	{
	}
}
