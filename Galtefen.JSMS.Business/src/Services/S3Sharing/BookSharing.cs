/*
 * Moves iPad books between the database and the sharing bucket. Each method keeps a unit of work
 * open only while it touches the database: ShareBook serializes the book inside the block and
 * uploads afterwards, and ImportBook reads the whole download into a string before it opens one.
 * Failures surface as exceptions rather than return values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Galtefen.Charm.Objects.DTO.Ipad;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.S3Sharing
{
    /// <summary>
    /// Shares iPad books between stores through the sharing bucket (charmc share upload|list|import
    /// book): a book goes up as its StoreBookDto in JSON under books/, and comes back in as a new
    /// book or over the book with the same code.
    /// </summary>
    public class BookSharing
    {
        private readonly IAppSession _appSession;
        private readonly S3SharingService _sharingService;

        public BookSharing(IAppSession appSession, S3SharingService sharingService)
        {
            _appSession = appSession;
            _sharingService = sharingService;
        }

        public async Task ShareBook(int bookId, string fileName)
        {
            string json;
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // An unknown id throws before anything is uploaded.
                var book = uow.GetObjectByKey<Book>(bookId) ?? throw new ArgumentException($"There is no book {bookId}.");
                json = JsonConvert.SerializeObject(book.AsCharmObject(), Formatting.Indented);
            }

            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                // A false result from UploadBook becomes an exception naming the file.
                if (!await _sharingService.UploadBook(fileName, stream))
                    throw new Exception($"The book could not be uploaded as {fileName}.");
            }
        }

        public async Task<IEnumerable<FileDetail>> ListBooks()
        {
            // ImportBook prepends PathBooks itself, so it takes a name relative to this path.
            return await _sharingService.GetFilesInPath(S3SharingService.PathBooks);
        }

        public async Task ImportBook(string fileName, bool overwrite)
        {
            string json;
            using (var stream = await _sharingService.DownloadFile(S3SharingService.PathBooks + fileName))
            using (var reader = new StreamReader(stream))
            {
                json = await reader.ReadToEndAsync();
            }
            var dto = JsonConvert.DeserializeObject<StoreBookDto>(json);

            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Matching is by Code alone; if several books share a code, the first one the
                // query returns is the one overwritten.
                var book = uow.Query<Book>().FirstOrDefault(b => b.Code == dto.Code);
                // Without overwrite the unit of work is disposed uncommitted, so nothing changes.
                if (book != null && !overwrite)
                    throw new Exception($"A book with the code {dto.Code} exists; import it with --overwrite to replace it.");
                if (book == null)
                    book = new Book(uow);
                // One call fills a new book and overwrites an existing one alike, and the single
                // commit saves either.
                book.UpdateFromCharmObject(dto);
                uow.CommitChanges();
            }
        }
    }
}
