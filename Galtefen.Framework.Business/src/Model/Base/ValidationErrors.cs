/*
 * List of ValidationError with helpers to add entries built from ids and messages, and to find or
 * remove entries by id. Integer ids go through ToString before comparing, so Contains(5) matches
 * an entry added as "5".
 */
using System.Collections.Generic;

namespace Galtefen.Framework.Business.Model.Base;

public class ValidationErrors : List<ValidationError>
{
	public void Add(ValidationErrors ve)
	{
		ve.ForEach(delegate(ValidationError v)
		{
			Add(v);
		});
	}

	public void Add(int id, string message, string property)
	{
		Add(new ValidationError(id, message, property));
	}

	public void Add(string id, string message, string property)
	{
		Add(new ValidationError(id, message, property));
	}

	public void Add(string id, string message)
	{
		// Entries added here or through AddFormat get an empty string as propertyName. The
		// two-argument ValidationError constructor gives null instead.
		Add(new ValidationError(id, message, ""));
	}

	public void AddFormat(string id, string message, params object[] args)
	{
		Add(new ValidationError(id, string.Format(message, args), ""));
	}

	public bool Contains(int id)
	{
		return Exists((ValidationError e) => e.id == id.ToString());
	}

	public bool Contains(string id)
	{
		return Exists((ValidationError e) => e.id == id);
	}

	public void Remove(int id)
	{
		// RemoveAll deletes every entry with this id, not just the first one.
		RemoveAll((ValidationError ve) => ve.id == id.ToString());
	}

	public void Remove(string id)
	{
		RemoveAll((ValidationError ve) => ve.id == id);
	}
}
