/*
 * Dispatch interface that VtolNode calls on a TrxIsPending reply, to get the last action for a
 * store, node and transaction id.
 */
using System;
using System.Runtime.InteropServices;

namespace VtolClientLib
{
	/// <summary>
	/// Summary description for IVtolClientFinder.
	/// </summary>
	[Guid("c031ed1e-8148-4a64-b0b7-64e3c2c3771b")]
	[InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IVtolClientFinder
	{

		string GetTransaction (string store, string nodeId, int iTransaction);
	}
}
