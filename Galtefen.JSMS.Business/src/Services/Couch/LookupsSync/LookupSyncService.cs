/*
 * Copies store database data into CouchDB documents. SyncLookups rebuilds one whole-table lookup
 * document per entity type and writes it only when it differs from what Couch holds.
 * SyncInvoiceClass replicates invoice classes as one document per row. ICouchSyncService supplies
 * which database ids to send or delete, AutoMapper fills each document, and documents are then
 * created or saved. DoSync follows the same pattern but is keyed by gid instead of database id.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Objects.Invoices;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.Charm.Objects.DTO.Promotions;
using Galtefen.Charm.Objects.Lookups;
using Galtefen.Charm.Objects.Products;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Model.Lookups;
using Galtefen.Charm.Objects.Lookups.Base;
using Galtefen.Charm.Objects.DTO.Customer;
using Galtefen.Charm.Objects.DTO.Invoice;

namespace Galtefen.JSMS.Business.Services.Couch.LookupsSync
{
    public class LookupSyncService
    {
        private readonly ICouchInterface _couchInterface;
        private readonly IAppSession _appSession;
        private readonly ICouchSyncService _couchSyncService;
        private readonly AutoMapper.IMappingEngine _mapper;
        private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// The lock is static, so lookup syncs from every instance in the process run one at a
        /// time.
        /// </summary>
        private static readonly object _lock = new object();
        private ISettingsCoordinator _settingCoordinator;


        public LookupSyncService(ICouchInterface couchInterface, IAppSession appSession, ICouchSyncService syncService,
            ISettingsCoordinator settingsCoordinator,
            AutoMapper.IMappingEngine mapper)
        {
            _couchInterface = couchInterface;
            _appSession = appSession;
            _couchSyncService = syncService;
            _settingCoordinator = settingsCoordinator;
            _mapper = mapper;
        }


        /// <summary>
        /// Schema version and Couch type come from InvoiceClassDoc, so to-do calculation and
        /// document ids match the document class.
        /// </summary>
        public void SyncInvoiceClass(CancellationToken cancelToken)
        {
            DoSyncById<InvoiceClass, InvoiceClassDoc>(cancelToken, InvoiceClassDoc.CurrentSchemaVersion, InvoiceClassDoc.CouchType);
        }


        /// <summary>
        /// Each line syncs one table into its own lookup document, in the order listed; the type
        /// arguments give the database entity, the target item type and the document class.
        /// </summary>
        public void SyncLookups(CancellationToken cancelToen)
        {
            DoSyncLookup<City, SimpleIdNameLookup, CityLookupDoc>();
            DoSyncLookup<Model.State, SimpleIdNameLookup, StateLookupDoc>();
            DoSyncLookup<PhoneType, SimpleIdNameLookup, PhoneTypeLookupDoc>();
            DoSyncLookup<Model.OtherPaymentType, Charm.Objects.Invoices.OtherPaymentType, OtherPaymentTypeLookupDoc>();
            DoSyncLookup<Model.ProductLocation, Charm.Objects.Products.ProductLocation, ProductLocationLookupDoc>();
            DoSyncLookup<CityInternational, SimpleIdNameLookup, InternationalCityLookupDoc>();
            DoSyncLookup<Province, SimpleIdNameLookup, ProvinceLookup>();
            DoSyncLookup<Country, SimpleIdNameLookup, CountryLookupDoc>();
            DoSyncLookup<Promotion, StorePromotionDefinitionDto, PromotionLookupDoc>();
            DoSyncLookup<CustomerIdDocumentType, StoreCustomerIdDocumentTypeDto, CustomerIdDocumentTypeLookupDoc>(); 
            DoSyncLookup<CustomerTaxType, StoreCustomerTaxTypeDto, CustomerTaxTypeLookupDoc>();
            DoSyncLookup<TenderType, StoreTenderTypeDto, TenderTypeLookupDoc>();
        }

        private void DoSyncLookup<TSource, TDest, TDocType>() where TDocType : LookupsDoc<TSource, TDest>, new()
            where TSource : Model.Base.BaseDO
        {
            lock (_lock)
            {

            
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // The document's Id is read after FillFrom, and that id is used to find the
                    // existing Couch copy.
                    var lookupDoc = new TDocType();
                    // Every row of the table is loaded, so the document always carries the full
                    // set rather than only changes.
                    var dataToSend = uow.Query<TSource>().ToList();

                    lookupDoc.FillFrom(dataToSend);
                    _logger.Info("Starting Sync of {0}", lookupDoc.Id);
                    var existing = _couchInterface.GetDocument<TDocType>(lookupDoc.Id);
                    // A fetched document with a null Id is treated the same as no document.
                    if (existing == null || existing.Id == null)
                    {
                        _logger.Info("Missing from couch, adding");
                        _couchInterface.CreateDocument(lookupDoc);
                    }
                    else
                    {
                        // Only Items are copied onto the existing document, so its id and other
                        // fields it already carries are kept for SaveDocument.
                        if (!existing.Equals(lookupDoc))
                        {
                            _logger.Info("Not Equal, Updating");
                            existing.Items = lookupDoc.Items;
                            _couchInterface.SaveDocument(existing);
                        }
                        else
                        {
                            _logger.Info("Match..No Changes");
                        }
                    }
                }
            }
        }


        private void DoSyncById<TSource, TDest>(CancellationToken cancelToken, int currentSchemaVersion, string couchType)
            where TSource : ICouchReplicatedByDbId
            where TDest : CharmCouchDoc, new()
        {
            _logger.Info("Starting Sync Of {0}", couchType);

            // GetToDoByDbId supplies the database ids to send and the ids to delete for this
            // schema version and type.
            var toDo = _couchSyncService.GetToDoByDbId<TSource>(currentSchemaVersion, couchType);

            foreach (var dbid_to_replicate in toDo.ToSend)
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // Each item is read in a fresh unit of work; an id with no matching row is
                    // skipped.
                    var itemToSend = uow.Query<TSource>().FirstOrDefault(p => p.id == dbid_to_replicate);
                    
                    if (itemToSend != null)
                    {
                        _logger.Trace("Saving {0}", itemToSend.ToString());

                        bool newDoc = false;
                        // Document ids combine type and database id, for example "invoiceClass:7"
                        // for id 7.
                        var couchDoc = _couchInterface.GetDocument<TDest>($"{couchType}:{itemToSend.id}");

                        if (couchDoc == null)
                        {
                            couchDoc = new TDest();
                            newDoc = true;
                        }

                        // Mapping into the fetched document overwrites only the members the map
                        // sets and leaves its other fields as they were.
                        _mapper.Map(itemToSend, couchDoc);

                        if (newDoc)    
                        {
                            _couchInterface.CreateDocument(couchDoc);
                        }
                        else
                        {
                            _couchInterface.SaveDocument(couchDoc);
                        }
                    }

                    // Cancellation is checked after each item; returning here skips the remaining
                    // sends and every deletion.
                    Thread.MemoryBarrier();
                    if (cancelToken.IsCancellationRequested)
                    {
                        return;
                    }
                    
                }

            }

            // Deletions run only once all sends have finished without cancellation.
            foreach (var del_dbId in toDo.ToDelete)
            {
                _logger.Info("Deleting {0}", del_dbId);
                _couchInterface.DeleteDocument($"{couchType}:{del_dbId}");
            }
        }


        /// <summary>
        /// Same flow as DoSyncById but keyed by gid. Document ids are the gid's string form with no
        /// type prefix, both when fetching and when deleting.
        /// </summary>
        private void DoSync<TSource, TDest>(CancellationToken cancelToken, int currentSchemaVersion, string couchType)
            where TSource : ICouchReplicatedByGid
            where TDest : CharmCouchDoc, new()
        {
            _logger.Info("Starting Sync Of {0}", couchType);

            var toDo = _couchSyncService.GetToDoByGuid<TSource>(currentSchemaVersion, couchType);

            foreach (var gid_to_replicate in toDo.ToSend)
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    var itemToSend = uow.Query<TSource>().FirstOrDefault(p => p.gid == gid_to_replicate);
                    
                    if (itemToSend != null)
                    {
                        _logger.Trace("Saving {0}", itemToSend.ToString());
                        bool newDoc = false;
                        
                        var couchDoc = _couchInterface.GetDocument<TDest>(itemToSend.gid.ToString());

                        if (couchDoc == null)
                        {
                            couchDoc = new TDest();
                            newDoc = true;
                        }

                        _mapper.Map(itemToSend, couchDoc);

                        if (newDoc)    
                        {
                            _couchInterface.CreateDocument(couchDoc);
                        }
                        else
                        {
                            _couchInterface.SaveDocument(couchDoc);
                        }
                    }


                    Thread.MemoryBarrier();
                    if (cancelToken.IsCancellationRequested)
                    {
                        return;
                    }
                    
                }

            }

            foreach (var del_dbId in toDo.ToDelete)
            {
                _logger.Info("Deleting {0}", del_dbId);
                _couchInterface.DeleteDocument(del_dbId.ToString());
            }
        }

    }
}
