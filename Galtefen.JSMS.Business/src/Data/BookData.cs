/*
 * Reads books, sheets, sheet items and product images through XPO LINQ queries bound to one
 * Session. The session is either opened fresh from an AppSession or shared with the caller, so
 * objects returned here belong to that session. Each storage property builds a new XPQuery on
 * every access, and every lookup returns the first match or null when there is none.
 */
using System.Collections.Generic;
using System.Linq;

using Galtefen.JSMS.Business.Model;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Data
{
    public class BookData
    {
        private AppSession _appSession;
        private Session _session;

        /// <summary>
        /// Opens a separate session from the AppSession, so objects loaded here are not shared with
        /// other sessions.
        /// </summary>
        public BookData(AppSession s)
        {
            this._appSession = s;
            _session = _appSession.BeginNewSession();
        }

        /// <summary>
        /// Shares the caller's session, so results can be used together with that caller's other
        /// objects; _appSession stays null on this path.
        /// </summary>
        public BookData(Session s)
        {
            this._session = s;
        }

        public XPQuery<Book> bookStorage
        {
            get { return new XPQuery<Book>(_session); }
        }

        public XPQuery<Sheet> sheetStorage
        {
            get { return new XPQuery<Sheet>(_session); }
        }

        public XPQuery<SheetItem> sheetItemStorage
        {
            get { return new XPQuery<SheetItem>(_session); }
        }

        public XPQuery<ProductImage> productImageStorage 
        {
            get { return new XPQuery<ProductImage>(_session); }
        }

        public Book getIxmezoBook()
        {
            return this.bookStorage.Where(c => c.Code == "PAN").FirstOrDefault();
        }

        public Book getBookByCode(string code)
        {
            return this.bookStorage.Where(c => c.Code == code).FirstOrDefault();
        }

        internal ProductImage getProductImageFromId(string DataText)
        {
            // Matches the product id rendered as text, so DataText "42" finds product 42, and
            // accepts only the IpadSmall image type.
            return this.productImageStorage.Where(pi => ((pi.product.id).ToString() == DataText && pi.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadSmall)).FirstOrDefault();
        }

        internal Book getBookById(int bookId)
        {
            return this.bookStorage.Where(c => c.id == bookId).FirstOrDefault();
        }

        internal SheetItem getSheetItemByRowColSheet(int row, int col, Sheet sheet)
        {
            return this.sheetItemStorage.FirstOrDefault(shtItem => shtItem.RowNumber == row && shtItem.ColNumber == col && shtItem.sheet == sheet);
        }

        internal  List<Book> getAllBooks()
        {
            return this.bookStorage.ToList();
        }
    }
}
