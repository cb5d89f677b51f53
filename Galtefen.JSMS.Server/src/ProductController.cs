/*
 * Serves product data under the "product" prefix: an authorized paged text search over active
 * ProductList rows, and an anonymous endpoint that returns one stored product image re-encoded as
 * JPEG. Both open a unit of work from the injected session for the duration of the query. They
 * trace entry, elapsed time and outcome through a class-wide NLog logger.
 */
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Objects.Searches;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.IO;
using System.Drawing;
using System.Web.Http;
using System.Net.Http.Headers;
using System.Drawing.Imaging;

namespace Galtefen.JSMS.Server.Controllers
{

    [RoutePrefix("product")]
    [OwinSelfHosting.AuthorizationFilterAttribute]
    public class ProductController : ApiController
    {

        private IAppSession _appSession;

        /// <summary>
        /// One logger is shared by every instance, since Web API creates a controller per request.
        /// </summary>
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        public ProductController(IAppSession session)
        {
            _appSession = session;
        }

        /// <summary>
        /// There is no HTTP-method attribute, and the name does not start with a verb, so Web API's
        /// convention binds this action to POST.
        /// </summary>
        [Route("search")]
        public ProductSearchResults Search(SearchRequest searchRequest)
        {
            // The whole request is serialized to JSON for the trace, and again for the result on
            // exit. Both only matter when Trace level is enabled.
            _logger.Trace($"Enter: Search() / searchRequest = {JsonConvert.SerializeObject(searchRequest)}");
            var stopWatch = Stopwatch.StartNew();

            var results = new ProductSearchResults()
            {
                Query = searchRequest.Query,
                Took = searchRequest.Take,
                Skipped = searchRequest.Skip
            };

            using (var unitOfWork = _appSession.BeginUnitOfWork())
            {
                // Only active products are searched, and a product matches when the query text
                // appears in its style number or its title.
                var query = unitOfWork.Query<ProductList>()
                    .Where(p => p.Active)
                    .Where(p =>
                        p.styleNumber.StartsWith(searchRequest.Query) ||
                        p.styleNumber.EndsWith(searchRequest.Query) ||
                        p.styleNumber.Contains(searchRequest.Query) ||
                        p.title.Contains(searchRequest.Query) ||
                        p.title.StartsWith(searchRequest.Query) ||
                        p.title.EndsWith(searchRequest.Query)
                    ).OrderBy(p => p.id).Select(p => new ProductSearchResultItem()
                    {
                        Gid = p.gid,
                        Bin = p.bin,
                        Price = p.price,
                        PriceWithTax = p.PriceWithTax,
                        StyleNumber = p.styleNumber,
                        Title = p.title
                    });

                // Total counts all matches before paging, and Items holds only the requested page.
                // The id ordering keeps those pages stable.
                results.Total = query.Count();

                results.Items = query.Skip(searchRequest.Skip).Take(searchRequest.Take).ToArray();
            }

            _logger.Trace($"Exit: Search() in {stopWatch.ElapsedMilliseconds}ms ");
            _logger.Trace($"Returns {JsonConvert.SerializeObject(results)}");
            return results;
        }

        /// <summary>
        /// The GUID and the integer image type are both bound from the URL. This action is
        /// anonymous even though the class requires authorization.
        /// </summary>
        [Route("{productGid}/images/{imageType}")]
        [AllowAnonymous]
        [HttpGet]
        public HttpResponseMessage Images(Guid productGid, int imageType)
        {
            _logger.Trace($"Enter: Images() / guid = {productGid}, imageType = {imageType}");
            var stopWatch = Stopwatch.StartNew();

            // The response starts as 200 and is replaced or changed below: image content on
            // success, 404 when no row exists, and 500 on any exception.
            HttpResponseMessage result = new HttpResponseMessage(HttpStatusCode.OK);

            try
            {

                using (var unitOfWork = _appSession.BeginUnitOfWork())
                {
                    // The first row matching both the product GUID and the image type id is taken.
                    // When there is none, imageData is null and the else branch returns 404.
                    var imageData = unitOfWork.Query<ProductImage>().
                        Where(pi => pi.product.Gid == productGid).
                        Where(pi => pi.type.id == imageType).
                        Select(i => i.imageData).
                        FirstOrDefault();

                    if (imageData != null)
                    {

                        var conv = new ImageConverter();

                        // ImageConverter decodes the stored bytes. If the result is not an Image,
                        // the method returns null at once and skips the exit traces.
                        var img = conv.ConvertFrom(imageData) as Image;

                        if (img == null)
                        {
                            return null;
                        }

                        var stream = new MemoryStream();

                        // Whatever format the image was stored in, it is re-encoded as JPEG, which
                        // matches the content type set below.
                        img.Save(stream, ImageFormat.Jpeg);

                        stream.Position = 0;

                        result = new HttpResponseMessage(HttpStatusCode.OK);

                        // ToArray copies the buffer, so the stream and the image can be disposed
                        // afterwards without affecting the response content.
                        result.Content = new ByteArrayContent(stream.ToArray());

                        stream.Dispose();

                        img.Dispose();

                        result.Content.Headers.ContentType = new MediaTypeHeaderValue("image/jpeg");

                    }
                    else
                    {
                        result.StatusCode = HttpStatusCode.NotFound;
                    }
                    
                }

            }
            catch (Exception x)
            {
                // Failures from the query, the decoding or the encoding end up here. The exception
                // is logged and a 500 with no body is returned.
                _logger.Error(x, $"Exception: Images()");
                result = new HttpResponseMessage(HttpStatusCode.InternalServerError);
            }



            _logger.Trace($"Exit: Images() in {stopWatch.ElapsedMilliseconds}ms");

            _logger.Trace($"  Returning result with code {result.StatusCode}");

            return result;
        }

    }
}
