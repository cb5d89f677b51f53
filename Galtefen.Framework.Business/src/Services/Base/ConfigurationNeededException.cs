/*
 * Exception carrying an id, title and description. None of these is passed to the base Exception,
 * so Message keeps its default text.
 */
using System;

namespace Galtefen.Framework.Business.Services.Base;

public class ConfigurationNeededException : Exception
{
	public int id { get; set; }

	public string title { get; set; }

	public string description { get; set; }

	public ConfigurationNeededException(int id, string title, string description)
	{
		this.id = id;
		this.title = title;
		this.description = description;
	}
}
