/*
 * Copies ProductLocation records from the local database into Couch documents. DoSync asks the
 * sync service for the Gids to send at the current schema version. It loads each record in its own
 * unit of work and passes it to UpdateProductLocation, which fetches the Couch document by Gid,
 * overwrites its fields, and creates or saves it. Cancellation is checked after each record, so
 * records already written stay written. Only the ToSend list is processed, so nothing is deleted
 * here.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DevExpress.Xpo;
using Newtonsoft.Json.Linq;
using NLog;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.Couch.ProductLocationSync
{
    public class CouchProductLocationSync
    {

        private static Logger _logger = LogManager.GetCurrentClassLogger();
        private ICouchInterface _couchInterface;
        private IAppSession _appSession;
        private ICouchSyncService _syncService;

        public CouchProductLocationSync(
            ICouchInterface couchInterface, 
            IAppSession appSession, 
            ICouchSyncService syncService)
        {
            _couchInterface = couchInterface;
            _appSession = appSession;
            _syncService = syncService;
        }

        public void DoSync(CancellationToken cancelToken)
        {
            _logger.Info("Starting Sync");

            // The type string matches the Type that ProductLocationDocument sets in its
            // constructor, and the version is the same one UpdateProductLocation stamps on each
            // document.
            CouchGuidSyncToDo todo = _syncService.GetToDoByGid<ProductLocation>(
                ProductLocationDocument.CurrentSchemaVersion,
                "ProductLocation"
            );
            foreach (Guid gid_to_replicate in todo.ToSend)
            {
                using (var unit = _appSession.BeginUnitOfWork())
                {
                    // If the row no longer exists when it is queried, FirstOrDefault returns null
                    // and the Gid is skipped without logging.
                    var location = unit.Query<ProductLocation>()
                                .FirstOrDefault(p => p.Gid == gid_to_replicate);

                    if (location != null)
                    {
                        UpdateProductLocation(location);
                    }

                    // Cancellation is checked only after the current record is handled, so a
                    // record in progress always finishes. Returning inside the using block still
                    // disposes the unit of work.
                    Thread.MemoryBarrier();
                    if (cancelToken.IsCancellationRequested)
                    {
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A missing document is built fresh and written with CreateDocument. An existing one is
        /// changed in place and written with SaveDocument, so any fields this method does not
        /// assign keep their stored values.
        /// </summary>
        public void UpdateProductLocation(ProductLocation productLocation)
        {
            _logger.Trace("Saving {0}", productLocation.description);

            bool isNew = false;

            ProductLocationDocument doc = _couchInterface.GetDocument<ProductLocationDocument>(productLocation.Gid.ToString());
            if (doc == null)
            {
                doc = new ProductLocationDocument();
                isNew = true;
            }

            doc.Descrip = productLocation.description;
            doc.ReturnBin = productLocation.returnBin;

            doc.Sellable = productLocation.isSellable;
            doc.SortOrder = productLocation.sortOrder;

            // The Id is set from the same Gid string used for the lookup, so a new document is
            // created at the key that GetDocument searched.
            doc.Id = productLocation.Gid.ToString();
            doc.ModifiedTime = productLocation.modifiedTime;
            // Older documents are stamped with the current version on every write, not only new
            // ones.
            doc.SchemaVersion = ProductLocationDocument.CurrentSchemaVersion;

            if (isNew)
            {
                _couchInterface.CreateDocument(doc);
            }
            else
            {
                _couchInterface.SaveDocument(doc);
            }
        }
    }
}
