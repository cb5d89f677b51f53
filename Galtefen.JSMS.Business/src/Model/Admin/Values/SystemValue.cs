using Galtefen.Charm.Objects.Dto.Settings;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Admin.Values
{

    /// <summary>
    /// Holds system (i.e. store database) specific values that should not be changed in general.
    /// </summary>
    public class SystemValue : BaseDO, IRepV3RootEntityReplicatedToSlave<StoreSystemValueDto>
    {

        //
        // System values keys - public so outsiders can use them to compile queries
        //

        public const string svSystemServerStartupTime = "system.server.startupTime";
        /// <summary>
        /// The keys are public constants so that queries can use the same strings.
        /// </summary>
        public const string svSystemCloudManagedGroupsLastUpdateTime = "system.cloudManagedGroups.lastUpdateTime";

        private string _key;
        private string _value;

        public SystemValue(DevExpress.Xpo.Session s) : base(s)
        {
        }

        /// <summary>
        /// Keys are limited to 600 characters in the database column.
        /// </summary>
        [DevExpress.Xpo.Size(600)]
        public string Key
        {
            get { return _key; }
            set { SetPropertyValue<string>("Key", ref _key, value); }
        }

        public string Value
        {
            get { return _value; }
            set { SetPropertyValue<string>("Value", ref _value, value); }
        }

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
        {
            return AsCharmObject();
        }

        public StoreSystemValueDto AsCharmObject()
        {
            return new()
            {
                MasterId = id,
                Value = Value,
                Key = Key,
            };
        }
    }
}
