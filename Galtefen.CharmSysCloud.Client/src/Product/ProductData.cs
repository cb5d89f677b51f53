/*
 * Client for product data endpoints, each a single request through the shared REST interface.
 * Calls under storeapi/productdata put the API key in the URL path. Calls under api/product carry
 * no key and address a product by numeric id or Gid.
 */
using Galtefen.Charm.Objects.DTO.Stats;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.CharmSysCloud.Dto.StoreApi.ProductData;
using Galtefen.CharmSysCloud.Dto.WebApp.Product;
using System;
using System.Threading.Tasks;

namespace Galtefen.CharmSysCloud.Client.Product
{
    public class ProductData : CharmSysCloudClientBase
    {
        public ProductData(CharmSysCloudRestInterface restInterface) : base(restInterface)
        {
        }

        /// <summary>
        /// Read from the REST interface on every call rather than stored, so each request uses
        /// whatever key the interface holds at that moment.
        /// </summary>
        private string apiKey => _restInterface.ApiKey;

        public async Task<ProductMatchResult> MatchProduct(Guid gid, string ean, string styleNumber, string vendorSku)
        {
            ProductMatchRequest request = new ProductMatchRequest()
            {
                Gid = gid,
                Ean = ean,
                StyleNumber = styleNumber,
                VendorSku = vendorSku,
            };
            // All three identifiers are sent together with the Gid, and the returned
            // ProductMatchResult carries the outcome.
            return await _restInterface.PostAndReceive<ProductMatchResult>($"storeapi/productdata/MatchProduct/{apiKey}", request);
        }

        public async Task<ProductPullStatusResponse> CheckPullStatus()
        {
            return await _restInterface.Get<ProductPullStatusResponse>($"storeapi/productdata/checkpullstatus/{apiKey}", 600);
        }

        /// <summary>
        /// numErrors goes into the query string, so 3 yields
        /// "...updatePullStatus/{key}?numErrors=3". No response body is read.
        /// </summary>
        public async Task<bool> UpdatePullStatus(int numErrors)
        {
            await _restInterface.GetWithoutReceiving($"storeapi/productdata/updatePullStatus/{apiKey}?numErrors={numErrors}");
            // Always true once the request has been awaited, so the return value carries no status
            // of its own.
            return true;
        }

        public async Task<ProductEditDto> GetProductById(int id)
        {
            return await _restInterface.Get<ProductEditDto>($"api/product/getById/{id}", 600);
        }
        public async Task<ProductEditDto> GetProductByGuid(Guid gid)
        {
            return await _restInterface.Get<ProductEditDto>($"api/product/getByGid/{gid}", 600);
        }
        public async Task UpdateProduct(ProductEditDto product)
        {
            await _restInterface.Post("api/product/update", product);
        }

        /// <summary>
        /// The image bytes travel inside the request object together with the product Gid, sequence
        /// and image type code.
        /// </summary>
        public async Task<ResultsDto> UploadProductImage(Guid gid, int sequence, string code, byte[] data)
        {
            ProductImageUploadRequest request = new ProductImageUploadRequest()
            {
                ProductGid = gid,
                Sequence = sequence,
                ImageTypeCode = code,
                ImageData = data
            };
            return await _restInterface.PostAndReceive<ResultsDto>("api/product/uploadImage", request );
        }
    }
}
