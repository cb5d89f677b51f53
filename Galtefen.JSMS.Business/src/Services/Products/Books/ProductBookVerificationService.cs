/*
 * Checks every item on every sheet of a book against its product record and reports each problem
 * as a BookVerificationError. BookVerificationService keeps the app session it is built with; when
 * a caller enumerates VerifyBookWithId, it opens a unit of work, loads the book by id, looks up
 * each item's product by GID and runs the checks in a fixed order. A missing product gives one
 * error for that item. A found product is checked for three image types, active status, a zero
 * cost and an unusable price. Nothing runs until enumeration starts.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Products.Books
{
    public class BookVerificationService
    {
        /// <summary>
        /// Kept for the service's lifetime; each verification opens its own unit of work from it,
        /// so separate calls share no loaded objects.
        /// </summary>
        private Framework.Services.Security.IAppSession _appSession;


        public BookVerificationService(Framework.Services.Security.IAppSession appSession)
        {
            _appSession = appSession;


        }



        /// <summary>
        /// Lazily yields one error per failed check for each sheet item in the book; the unit of
        /// work stays open until enumeration ends.
        /// </summary>
        public IEnumerable<BookVerificationError> VerifyBookWithId(int bookId)
        {
            // The unit of work is disposed when enumeration finishes or the enumerator is
            // disposed, and book.Sheets and product.productImages are all read while it is open.
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                var book = uow.Query<Book>().FirstOrDefault(b => b.id == bookId);
                // An unknown bookId yields an empty sequence, so an empty result does not by
                // itself show that the book exists.
                if (book == null)
                    yield break;


                // An item may yield several errors; each message starts with its [row,col]
                // position on the sheet.
                foreach (var sheetItem in book.Sheets.SelectMany(si => si.sheetItems))
                {
                    // One product query runs per sheet item, so a GID placed on several items is
                    // looked up again and reports its errors once per item.
                    var product = uow.Query<Product>().FirstOrDefault(p => p.Gid == sheetItem.ProductGid);

                    if (product == null)
                    {
                        yield return new BookVerificationError()
                        {
                            BookName = book.description,
                            SheetName = sheetItem.sheet.description,
                            ErrorMessage = string.Format("[{0},{1}] Product not found with GID {2}", sheetItem.RowNumber, sheetItem.ColNumber, sheetItem.ProductGid)
                        };
                        // A missing product skips the remaining checks, which all need the
                        // product.
                        continue;
                    }



                    // Image types 1, 3 and 5 are the Main, iPad Small and iPad Large images, as
                    // the messages name them.
                    if (!product.productImages.Any(pi => pi.type.id == 1))
                    {
                        // The image checks do not depend on one another, so a product with no
                        // images at all gets three separate errors.
                        yield return new BookVerificationError()
                        {
                            BookName = book.description,
                            SheetName = sheetItem.sheet.description,
                            ErrorMessage = string.Format("[{0},{1}] Product {2} missing Main Image", sheetItem.RowNumber, sheetItem.ColNumber, product.styleNumber)
                        };

                    }

                    if (!product.productImages.Any(pi => pi.type.id == 3))
                    {
                        yield return new BookVerificationError()
                        {
                            BookName = book.description,
                            SheetName = sheetItem.sheet.description,
                            ErrorMessage = string.Format("[{0},{1}] Product {2} missing iPad Small Image", sheetItem.RowNumber, sheetItem.ColNumber, product.styleNumber)
                        };
                    }

                    if (!product.productImages.Any(pi => pi.type.id == 5))
                    {
                        yield return new BookVerificationError()
                        {
                            BookName = book.description,
                            SheetName = sheetItem.sheet.description,
                            ErrorMessage = string.Format("[{0},{1}] Product {2} missing iPad Large Image", sheetItem.RowNumber, sheetItem.ColNumber, product.styleNumber)
                        };
                    }

                    // An inactive product still goes through the cost and price checks, so one
                    // item can produce up to six errors.
                    if (!product.Active)
                    {
                        yield return new BookVerificationError()
                        {
                            BookName = book.description,
                            SheetName = sheetItem.sheet.description,
                            ErrorMessage = string.Format("[{0},{1}] Product {2} is not active", sheetItem.RowNumber, sheetItem.ColNumber, product.styleNumber)
                        };
                    }

                    // Only an exact zero counts as no cost; any other value, negative ones
                    // included, passes this check.
                    if (product.cost == 0.00m)
                    {
                        yield return new BookVerificationError()
                        {
                            BookName = book.description,
                            SheetName = sheetItem.sheet.description,
                            ErrorMessage = string.Format("[{0},{1}] Product {2} has no cost", sheetItem.RowNumber, sheetItem.ColNumber, product.styleNumber)
                        };
                    }

                    // A price of zero or of 9999999.00 or more counts as no price, so 9999999.99
                    // is reported as unpriced.
                    if (product.price >= 9999999.00m || product.price == 0.00m)
                    {
                        yield return new BookVerificationError()
                        {
                            BookName = book.description,
                            SheetName = sheetItem.sheet.description,
                            ErrorMessage = string.Format("[{0},{1}] Product {2} has no price", sheetItem.RowNumber, sheetItem.ColNumber, product.styleNumber)
                        };
                    }

                }

            }
        }





    }

    /// <summary>
    /// One reported problem: the book and sheet descriptions plus a message holding the item's
    /// position and, when the product was found, its style number.
    /// </summary>
    public class BookVerificationError
    {

        public string BookName { get; set; }
        public string SheetName { get; set; }

        public string ErrorMessage { get; set; }

    }

}
