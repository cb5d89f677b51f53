/*
 * Non-persistent base for name/value settings, with the value kept as text of up to 4000
 * characters. asInteger and asDecimal parse that text and return null when parsing fails.
 */
using Galtefen.Charm.Objects.Dto;
using DevExpress.Xpo;

namespace Galtefen.Framework.Business.Model.Settings;

[NonPersistent]
public class Setting : BaseBO
{
	private string _setting;

	private string _value;

	[Size(120)]
	public string setting
	{
		get
		{
			return _setting;
		}
		set
		{
			SetPropertyValue("setting", ref _setting, value);
		}
	}

	[Size(4000)]
	public string value
	{
		get
		{
			return _value;
		}
		set
		{
			SetPropertyValue("value", ref _value, value);
		}
	}

	public int? asInteger()
	{
		int n = 0;
        // For example, "42" gives 42, while "4.5" or a null value gives null.
        return (int.TryParse(value, out n)) ? n : null;
	}

	public decimal? asDecimal()
	{
		decimal d = 0;
		return (decimal.TryParse(value, out d)) ? d : null;
	}

	public Setting(Session session) : base(session)
	{
	}
}
