/*
 * Caches book data for each product, keyed by product Gid, and reads it through one unit of work
 * that is opened at construction and kept until Dispose. PreloadCache fills entries for a batch of
 * Gids with two queries. GetProductBookData serves an entry from the dictionary, or queries a
 * single style number and caches it. GetImage reads images fresh from the database on each call
 * and does not store them in the cache.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Products.Cache
{
    public class ProductBookDataCache : IDisposable
    {
        private Framework.Services.Security.IAppSession _appSession;
        private UnitOfWork _uow;
        private Dictionary<Guid, ProductBookData> _cache;

        public ProductBookDataCache(Framework.Services.Security.IAppSession appSession)
        {

            _appSession = appSession;
            _uow = appSession.BeginUnitOfWork();
            _cache = new Dictionary<Guid, ProductBookData>();
        }

        /// <summary>
        /// Returns the existing entry, or adds an empty one with only Gid set, so callers fill in
        /// the other fields afterwards.
        /// </summary>
        private ProductBookData GetItemInCacheOrCreate(Guid gid)
        {
            if (_cache.ContainsKey(gid))
                return _cache[gid];

            var b = new ProductBookData()
            {
                Gid = gid
            };
            _cache[gid] = b;

            return b;
        }

        public void PreloadCache(IEnumerable<Guid> gids)
        {
            // The queries are skipped only when every requested Gid is already cached; if any one
            // is missing, all of the Gids are queried again.
            if (!gids.Where(sg => !_cache.ContainsKey(sg)).ToList().Any())
                return;


            var products = _uow.Query<Product>().Where(p => gids.Contains(p.Gid));

            foreach (var record in products.Select(p => new { Gid = p.Gid, styleNumber = p.styleNumber }).ToList())
            {
                GetItemInCacheOrCreate(record.Gid).StyleNumber = record.styleNumber;
            }

            var images = _uow.Query<ProductImage>().Where(pi => gids.Contains(pi.product.Gid)).Where(pi => pi.type.id == 3);

            foreach (var record in images.Select(pi => new { Gid = pi.product.Gid, imageData = pi.imageData }).ToList())
            {
                GetItemInCacheOrCreate(record.Gid);
            }


        }

        public ProductBookData GetProductBookData(Guid gid)
        {
            if (_cache.ContainsKey(gid))
                return _cache[gid];

            // A Gid with no matching product still gets a cached entry with a null style number,
            // so later calls for it do not query again.
            var styleNumber = _uow.Query<Product>().Where(p => gid == p.Gid).Select(p => p.styleNumber).FirstOrDefault();

            var item = GetItemInCacheOrCreate(gid);
            item.StyleNumber = styleNumber;


            return item;
        }
        public Image GetImage(Guid gid)
        {
            return ProductImage.ImageDataToImage(_uow.Query<ProductImage>().Where(pi => gid == pi.product.Gid).Where(pi => pi.type.id == 3).Select(pi => pi.imageData).FirstOrDefault());

        }

        public void Dispose()
        {
            if (_uow != null)
            {
                _uow.Dispose();
                _uow = null;
            }
        }
    }

    public class ProductBookData
    {
        public Guid Gid { get; set; }

        public string StyleNumber { get; set; }

        public Image Image { get; set; }
    }

}
