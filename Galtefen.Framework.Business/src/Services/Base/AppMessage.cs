/*
 * Message carrying an integer id and one untyped parameter.
 */
using System;

namespace Galtefen.Framework.Business.Services.Base;

public class AppMessage
{
	public int id { get; set; }

	public Object parm1 { get; set; }
}
