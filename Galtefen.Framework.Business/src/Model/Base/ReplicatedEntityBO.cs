/*
 * Abstract base for replicated business objects. It stores a Guid, a revision number and a
 * revision time string as persistent properties. Two members are not stored: the EntityType, which
 * each subclass supplies, and the IsReplicatedCopy flag. Gid starts as a new Guid.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Objects.Replication;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.System;
using System;

namespace Galtefen.Framework.Business.Model.Base;

[NonPersistent]
public abstract class ReplicatedEntityBO : BaseBO, IReplicatedEntity, IIdentifiedByGid
{
	private Guid _gid = Guid.NewGuid();

	private int _rev;

	private string _revTime;

	[NonPersistent]
	public abstract ReplicatedEntityType EntityType
	{
		get;
	}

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

	public int Rev
	{
		get
		{
			return _rev;
		}
		set
		{
			SetPropertyValue("Rev", ref _rev, value);
		}
	}

	public string RevTime
	{
		get
		{
			return _revTime;
		}
		set
		{
			SetPropertyValue("RevTime", ref _revTime, value);
		}
	}

	[NonPersistent]
	public bool IsReplicatedCopy
	{
		get;
		set;
	}

	public ReplicatedEntityBO(Session sess)
		: base(sess)
	{
	}
}
