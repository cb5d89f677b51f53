using System;
using System.Collections.Generic;
using System.Linq;
using Galtefen.JSMS.Business.Data;
using Galtefen.JSMS.Business.Mappers.DTO.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Services
{
    /// <summary>
    /// The iPad books the integration service hands out (IntegrationManager): a book by code, the
    /// store's own book, all books, and the active products their sheets show, keyed by gid, for
    /// mapping every book without a query per item.
    /// </summary>
    public class BookManager
    {
        private readonly BookData _bookData;

        public BookManager(AppSession s)
        {
            _bookData = new BookData(s);
        }

        public Book GetIxmezoBook()
        {
            return _bookData.getIxmezoBook();
        }

        public Book GetBookByCode(string code)
        {
            return _bookData.getBookByCode(code);
        }

        public List<Book> getAllBooks()
        {
            return _bookData.getAllBooks();
        }

        public Dictionary<Guid, ProductCacheEntry> GetProductCache()
        {
            var gids = new HashSet<Guid>(_bookData.sheetItemStorage.Select(si => si.ProductGid).ToList());
            var products = new DevExpress.Xpo.XPQuery<Product>(_bookData.bookStorage.Session).Where(p => p.Active).ToList()
                .Where(p => gids.Contains(p.Gid));
            return products.ToDictionary(p => p.Gid, p => new ProductCacheEntry
            {
                productId = p.id,
                productGid = p.Gid,
                styleNumber = p.styleNumber,
                title = p.title,
                description = p.description,
                price = p.price,
                priceWithTax = p.PriceWithTax
            });
        }
    }
}
