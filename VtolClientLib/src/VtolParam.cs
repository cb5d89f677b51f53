/*
 * Keys for client parameters; members take implicit values from 0 in declaration order, so
 * inserting one shifts later values.
 */
namespace VtolClientLib
{
	/// <summary>
	/// Summary description for VtolParam.
	/// </summary>
	public enum VtolParam : int
	{
		StoreId,
		HostIp,
		HostPort,
		TimeOutObtainNode,
        ResponseTimeout,
        TimeOutConnectionHost,
		UseVtolClientFinder,
        VtolClientFinder,
		UseEncryptedData,
		Encrypter,
		EncrypterKey,
		TotalNodeNumber,
		DefaultTransactionStatus,
		InitialNodeNumber,
		TimeOutExpirationNode
	}
}
