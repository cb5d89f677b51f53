/*
 * Base business object that carries a Guid. Each instance starts with a fresh Guid, and OnSaving
 * assigns a new one if the Guid was set to Guid.Empty.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Objects.Specs;
using System;

namespace Galtefen.Framework.Business.Model.Base;

[NonPersistent]
public class BaseBOWithGid : BaseBO, IIdentifiedByGid
{
	private Guid _gid = Guid.NewGuid();

	public Guid Gid
	{
		get
		{
			return _gid;
		}
		set
		{
			SetPropertyValue("Gid", ref _gid, value);
		}
	}

	protected override void OnSaving()
	{
		base.OnSaving();
		if (_gid == Guid.Empty)
		{
			Gid = Guid.NewGuid();
		}
	}

	public BaseBOWithGid(Session sess) 
		: base(sess)
	{
	}
}
