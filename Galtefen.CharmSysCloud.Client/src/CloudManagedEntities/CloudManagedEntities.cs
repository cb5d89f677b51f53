/*
 * Groups cloud-managed entity endpoints under one entry object, whose child client is built on
 * first use over the same rest interface and then reused. StoreSystemSettings fetches the store
 * system settings list with a single GET.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Galtefen.Charm.Objects.Dto.CloudManagedEntities;

namespace Galtefen.CharmSysCloud.Client.CloudManagedEntities
{
	public class CloudManagedEntities : CharmSysCloudClientBase
	{
		private StoreSystemSettings _storeSystemSettings;
		public StoreSystemSettings StoreSystemSettings => _storeSystemSettings ?? (_storeSystemSettings = new StoreSystemSettings(_restInterface));

		public CloudManagedEntities(CharmSysCloudRestInterface restInterface) : base(restInterface)
		{ }

	}

	public class StoreSystemSettings : CharmSysCloudClientBase
	{
		public StoreSystemSettings(CharmSysCloudRestInterface restInterface) : base(restInterface) {}

		public async Task<IEnumerable<CloudManagedStoreSystemSettingDto>> Get(CancellationToken token = default(CancellationToken))
		{
			// The default token is CancellationToken.None, so callers may leave it out and the
			// call can't be cancelled.
			return await _restInterface.Get<IEnumerable<CloudManagedStoreSystemSettingDto>>($"storeapi/v2/cloudManagedEntities/storeSystemSettings", 30, token);
		}
	}
}
