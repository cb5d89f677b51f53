namespace VtolClientLib
{
	/// <summary>
	/// Summary description for MsgSeparator.
	/// </summary>
	internal enum MsgSeparator : int
	{
		INIT = 0x7B,
		END = 0x7D,
		FIELD = 0x3B,
		VALUE = 0x3A
	};
}
