/*
 * Thin clients for the v2 pulling routes: the price list revision, the full price list and status
 * posting, the product status list and single products, and the attribute and classification
 * lists. Unlike StoreData, none of these routes carries the API key, and no method takes a
 * cancellation token.
 */
using System;
using System.Threading.Tasks;
using Galtefen.Charm.Objects.DTO.Pulling.PriceLists;
using Galtefen.CharmSysCloud.Dto.StoreApi.ProductData;

namespace Galtefen.CharmSysCloud.Client.Store
{
	public class StorePullingPriceList : CharmSysCloudClientBase
	{
		public StorePullingPriceList(CharmSysCloudRestInterface client) : base(client)
		{ }

		/// <summary>
		/// Rev fetches a summary from the /rev sub-route, while Get returns the full price list
		/// from the base route.
		/// </summary>
		public async Task<PriceListSummaryDto> Rev()
		{
			return await _restInterface.Get<PriceListSummaryDto>("storeapi/v2/pulling/priceList/rev");
		}
		public async Task<PriceListDto> Get()
		{
			return await _restInterface.Get<PriceListDto>("storeapi/v2/pulling/priceList");
		}
		/// <summary>
		/// Posts back to the same route that Get reads from, and reads no response body.
		/// </summary>
		public async Task PostResults(StorePriceListStatusDto dto)
		{
			await _restInterface.Post("storeapi/v2/pulling/priceList", dto);
		}
	}

	public class StorePullingProduct : CharmSysCloudClientBase
	{
		public StorePullingProduct(CharmSysCloudRestInterface client) : base(client)
		{ }

		/// <summary>
		/// Returns a status for each product. Get then fetches one product by appending its Guid to
		/// this same route.
		/// </summary>
		public async Task<System.Collections.Generic.IEnumerable<StoreProductStatusDto>> List()
		{
			return await _restInterface.Get<System.Collections.Generic.IEnumerable<StoreProductStatusDto>>($"storeapi/v2/pulling/product");
		}
		public async Task<StoreProductDto> Get(System.Guid gid)
		{
			return await _restInterface.Get<StoreProductDto>($"storeapi/v2/pulling/product/{gid}");
		}
	}

	public class StorePullingProductAttribute : CharmSysCloudClientBase
	{
		public StorePullingProductAttribute(CharmSysCloudRestInterface client) : base(client)
		{ }
		public async Task<System.Collections.Generic.IEnumerable<StoreProductAttributeDto>> List()
		{
            return await _restInterface.Get<System.Collections.Generic.IEnumerable<StoreProductAttributeDto>>($"storeapi/v2/pulling/productAttribute");
        }
	}

	public class StorePullingProductClassification : CharmSysCloudClientBase
	{
		public StorePullingProductClassification(CharmSysCloudRestInterface client) : base(client)
		{ }
		public async Task<System.Collections.Generic.IEnumerable<StoreProductClassificationDto>> List()
		{
            return await _restInterface.Get<System.Collections.Generic.IEnumerable<StoreProductClassificationDto>>($"storeapi/v2/pulling/productClassification");
        }
	}
}
