/*
 * Transaction states with fixed values; ROLLBACK is 8 and LEAVINGPENDING is 9.
 */
namespace VtolClientLib
{
	public enum TransactionStatus
	{
		INITIED = 0,
		APPROVED = 1,
		CONFIRMED = 2,
		REJECTED = 3,
		REVERSED = 4,
		PENDING = 5,
		INPROGRESS = 6,
		COMMIT = 7,
		LEAVINGPENDING = 9,
		ROLLBACK = 8
	};
}
