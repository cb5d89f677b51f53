/*
 * Dispatch interface for COM callers with one operation, building a VtolNode from a node id.
 */
using System;
using System.Runtime.InteropServices;


namespace VtolClientLib
{
	/// <summary>
	/// Summary description for IStaticVtolClient.
	/// </summary>
	[Guid("2D47F560-3864-478C-9FDF-A5D53E1BD88C")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IStaticVtolClient 
	{
		VtolNode CreateNode(string nodeId);
	}
}
