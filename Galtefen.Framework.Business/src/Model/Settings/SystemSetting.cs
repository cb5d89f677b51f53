/*
 * Application-wide setting exposed through IRepV3EntityReplicatedToSlave. AsCharmObject copies it
 * into a StoreSystemSettingDto: id becomes MasterId, creator and modifier become their ids (null
 * when unset), and both timestamps pass through AsRepV3DateTime. The explicit interface member
 * returns that same DTO as object.
 */
using Galtefen.Charm.Objects;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Dto.Settings;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Framework.Business.Model.Base;
using DevExpress.Xpo;

namespace Galtefen.Framework.Business.Model.Settings;

public class SystemSetting : Setting, IRepV3EntityReplicatedToSlave
{
	public SystemSetting(Session s) : base(s)
	{
	}

    #region IRepV3EntityReplicatedToSlave

    public StoreSystemSettingDto AsCharmObject()
	{
		return new StoreSystemSettingDto()
		{
			MasterId = id,
			Setting = setting,
			Value = value,
			Comments = comments,
			CreatedByMasterId = createdBy?.id,
			CreatedTime = createdTime.AsRepV3DateTime(),
			ModifiedByMasterId = modifiedBy?.id,
			ModifiedTime = modifiedTime.AsRepV3DateTime()
		};
	}
    object IRepV3EntityReplicatedToSlave.AsCharmObject()
    {
        return AsCharmObject();
    }

    #endregion

}
