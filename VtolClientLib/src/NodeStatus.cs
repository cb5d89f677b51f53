namespace VtolClientLib
{
	/// <summary>
	/// Summary description for NodeStatus.
	/// </summary>
	public enum NodeStatus : int
	{
		AVAILABLE	= 0,
		INUSE		= 1,
		UNAVAILABLE	= 2
	};
}
