/*
 * Business object whose persistent serialNumber is taken from the base class's
 * modifiedTimeAsSerialNumber on every save. replicatedSerial is held only in memory.
 */
using DevExpress.Xpo;
using Galtefen.Framework.Business.Model.Common;

namespace Galtefen.Framework.Business.Model;

[NonPersistent]
public class BaseTRBO : BaseRBO
{
	private string _replicatedSerial;

	private string _serialNumber;

	[NonPersistent]
	public string replicatedSerial
	{
		get
		{
			return _replicatedSerial;
		}
		set
		{
			SetPropertyValue("replicatedSerial", ref _replicatedSerial, value);
		}
	}

	public string serialNumber
	{
		get
		{
			return _serialNumber;
		}
		set
		{
			SetPropertyValue("serialNumber", ref _serialNumber, value);
		}
	}

	public BaseTRBO(Session s)
		: base(s)
	{
	}

	protected override void OnSaving()
	{
		base.OnSaving();
		// Any serialNumber a caller assigned is overwritten here at each save.
		serialNumber = modifiedTimeAsSerialNumber;
	}
}
