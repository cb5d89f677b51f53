/*
 * Replicates sales invoices between stores through a shared document repository, run either as a
 * Quartz job or by calling RunService directly. RunService reads system settings to decide whether
 * replication is on and whether this store is the master. The master pushes recently modified
 * local invoices out through SendSales and SendSale, and every other store pulls changed documents
 * in through GetSales. On pull, each changed document is mapped onto a local Invoice, stamped with
 * configured location, user and payment type, and checked against recalculated totals. It is then
 * committed in its own unit of work, and each run's counts and error outcome are saved into a
 * status document kept per API key.
 */
using DevExpress.Xpo;
using Newtonsoft.Json;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.CharmStoreToStore.Docs;
using Galtefen.JSMS.Business.Services.CharmStoreToStore.Repositories;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Services.CharmStoreToStore
{
    /// <summary>
    /// Quartz will not start this job for the same job key while an earlier run of it is still
    /// executing, so two passes do not interleave their repository reads and writes.
    /// </summary>
    [DisallowConcurrentExecution]
    public class CharmStoreToStoreSalesService : IJob
    {
        /// <summary>
        /// Static, so one logger is shared by every instance the scheduler creates.
        /// </summary>
        private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Supplies the units of work and the data layer used for all local invoice reads and
        /// writes.
        /// </summary>
        IAppSession _appSession;
        /// <summary>
        /// Settings are read through this on every call rather than cached, so configuration
        /// changes take effect on the next run.
        /// </summary>
        ISettingsCoordinator _settingsCoordinator;


        public CharmStoreToStoreSalesService(IAppSession appSession, ISettingsCoordinator settingsCoordinator) 
        {
            _appSession = appSession;
            _settingsCoordinator = settingsCoordinator;
        }        
        
        /// <summary>
        /// Runs one replication pass, and does nothing unless the enabled setting is true; it
        /// defaults to false. The status document is loaded or created before branching so both
        /// roles record their run time, stats and error in the same place. An exception from
        /// SendSales or GetSales is stored in that document instead of being rethrown. A failure
        /// while reading settings or the status document is only logged.
        /// </summary>
        public void RunService()
        {
            if (_settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemStoreToStoreSalesEnabled, false))
            {

                _logger.Info("Starting S2S Sales Replication");
                try
                {
                    // Defaults to false, so a store without this setting pulls sales rather than
                    // pushing them.
                    bool isMaster = _settingsCoordinator.system.getSettingAsBool(SettingKeys.skSystemStoreToStoreSalesIsMaster, false);
                    String charmAPIKey = _settingsCoordinator.system.getSettingAsString(SettingKeys.skCharmAPIKey);

                    CharmStoreToStoreRepository repo = ServiceLocator.Resolve<CharmStoreToStoreRepository>();

                    // One status document per API key, so stores sharing the repository keep
                    // separate run histories.
                    var invStatusDoc = repo.GetDocument<StoreToStoreInvoiceStatusDoc>(StoreToStoreInvoiceStatusDoc.IdFor(charmAPIKey));
                    if (invStatusDoc == null)
                    {
                        invStatusDoc = new StoreToStoreInvoiceStatusDoc();
                        invStatusDoc.Id = StoreToStoreInvoiceStatusDoc.IdFor(charmAPIKey);

                        repo.CreateDocument<StoreToStoreInvoiceStatusDoc>(invStatusDoc);
                        // Re-read after creating it, so the object updated and saved below is the
                        // copy returned by the repository.
                        invStatusDoc = repo.GetDocument<StoreToStoreInvoiceStatusDoc>(StoreToStoreInvoiceStatusDoc.IdFor(charmAPIKey));
                    }

                    // Set before the work starts, so it records when the run began and is saved
                    // even if the run fails.
                    invStatusDoc.LastRunTime = DateTime.Now;
                    _logger.Info($"IsMaster = {isMaster}");
                    if (isMaster)
                    {
                        try 
                        {
                            StoreToStoreStatusDoc stats = SendSales();
                            // On failure only the two error fields are set, so Stats keeps the
                            // figures from the last successful run.
                            invStatusDoc.Stats = stats;
                            invStatusDoc.LastRunError = "";
                            invStatusDoc.LastRunErrored = false;
                        }
                        catch (Exception ex) 
                        {
                            invStatusDoc.LastRunError = ex.Message;
                            invStatusDoc.LastRunErrored = true;
                            _logger.Error(ex, "Unexpected exception");
                        }

                        // Saved whether or not the send succeeded; if this save itself throws, the
                        // outer catch only logs it.
                        repo.SaveDocument<StoreToStoreInvoiceStatusDoc>(invStatusDoc);
                    }
                    else 
                    {
                        try
                        {                            
                            // Same bookkeeping as the master branch, but for the import direction.
                            StoreToStoreStatusDoc stats = GetSales();
                            invStatusDoc.Stats = stats;
                            invStatusDoc.LastRunError = "";
                            invStatusDoc.LastRunErrored = false;                            
                        }
                        catch (Exception ex)
                        {
                            invStatusDoc.LastRunError = ex.Message;
                            invStatusDoc.LastRunErrored = true;
                            _logger.Error(ex, "Unexpected exception");
                        }

                        // As in the master branch, the status is saved after both success and
                        // failure.
                        repo.SaveDocument<StoreToStoreInvoiceStatusDoc>(invStatusDoc);
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures outside the inner blocks, such as settings or repository
                    // lookups, so RunService does not throw them to its caller.
                    _logger.Error(ex, "Unexpected exception");
                }
            }
        }

        /// <summary>
        /// Pushes local invoices modified within the last month whose repository copy is missing or
        /// out of date, and returns counts of matched, updated and inserted invoices. A repository
        /// entry counts as current only when its ModifiedTicks string equals the local
        /// modified-time ticks followed by ':8'. For example, a local invoice with 500 ticks
        /// matches only the string '500:8'.
        /// </summary>
        public StoreToStoreStatusDoc SendSales()
        {
            var repo = ServiceLocator.Resolve<CharmStoreToStoreRepository>();            

            _logger.Info("Sending Sales");

            _logger.Info("Getting mod view from cloud");
            // Maps invoice gid to its stored ticks string. ToDictionary throws if the view lists
            // the same InvoiceGid twice.
            Dictionary<Guid, string> n = repo.GetStoreSalesModifiedTimeView().ToDictionary(k => k.InvoiceGid, m => m.ModifiedTicks);

            int matches = 0, updates = 0, inserts = 0;

            // Start of the throttle window for progress logging.
            DateTime lastProgress = DateTime.Now;

            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Only the gid and the modified time are selected. The one-month window is
                // measured from the current clock, so invoices last modified earlier are not
                // re-sent here even if their repository copy differs.
                var sales = (from i in uow.Query<Invoice>()
                             where i.modifiedTime >= DateTime.Now.AddMonths(-1)
                             select new
                             {
                                 InvoiceGid = i.gid,
                                 ModifiedTime = i.modifiedTime
                             });
                                 

                _logger.Info($"Sending ({sales.Count()}) Sales that have been modified or not sent.");
                foreach (var s in sales)
                {
                    if (n.ContainsKey(s.InvoiceGid))
                    {
                        string oldTicksAndSchemaVersion = n[s.InvoiceGid];
                        // Built in the same 'ticks:version' shape as the view values, so a single
                        // string comparison checks both the timestamp and the schema version.
                        string newTicksAndSchemaVersion = $"{s.ModifiedTime.Ticks}:{8}";
                        if (oldTicksAndSchemaVersion == newTicksAndSchemaVersion)
                        {
                            matches++;
                        }
                        else
                        {
                            // SendSale re-reads both the invoice and its document itself and
                            // compares them again before writing anything.
                            SendSale(s.InvoiceGid);
                            updates++;
                        }
                    }
                    else
                    {
                        SendSale(s.InvoiceGid);
                        inserts++;
                    }

                    // Logs running totals at most once every 15 seconds, so a long run shows
                    // progress without logging a line per invoice.
                    if (DateTime.Now.Subtract(lastProgress).TotalSeconds >= 15)
                    {
                        _logger.Info($"S2S Store Export Stats: matched={matches}, updated={updates}, inserted={inserts}");
                        lastProgress = DateTime.Now;
                    }

                }

                _logger.Info($"S2S Store Export Stats: matched={matches}, updated={updates}, inserted={inserts}");
                // The totals are also logged above, whether or not any interim progress lines were
                // written.
                return new StoreToStoreStatusDoc() { LastRunMatches = matches, LastRunUpdates = updates, LastRunInserts = inserts };
            }
        }

        /// <summary>
        /// Writes one local invoice into its repository document, creating the document if it is
        /// absent. Nothing is written if the local invoice no longer exists, or if the document
        /// already holds the same modified time and schema version 8. Connect is called on every
        /// invocation, before the first repository read.
        /// </summary>
        public void SendSale(Guid saleGid)
        {
            _logger.Debug($"Processing sale {saleGid}");
            var repo = ServiceLocator.Resolve<CharmStoreToStoreRepository>();

            bool needsInsert = false;

            repo.Connect();

            using (var uow = _appSession.BeginUnitOfWork())
            {
                var extInvoice = repo.GetDocument<StoreToStoreInvoiceDoc>(StoreToStoreInvoiceDoc.IdFor(saleGid));
                if (extInvoice == null) 
                {
                    extInvoice = new StoreToStoreInvoiceDoc();
                    needsInsert = true;
                    extInvoice.Id = StoreToStoreInvoiceDoc.IdFor(saleGid);
                }

                // Checked after the document lookup. A missing local invoice ends the call quietly
                // and leaves any existing document untouched.
                var invoice = uow.Query<Invoice>().FirstOrDefault(i => i.gid == saleGid);
                if (invoice == null )
                {
                    return;
                }

                // Either a changed modification time or a schema version other than 8 triggers a
                // full rewrite of every mapped field, including the detail and payment lists.
                if ((extInvoice.ModifiedTime != invoice.modifiedTime) || (extInvoice.SchemaVersion != 8)) 
                {
                    extInvoice.Gid = invoice.gid;
                    // This store's API key. On the receiving store GetSales copies it into the
                    // invoice's S2sSource.
                    extInvoice.SourceStore = _settingsCoordinator.system[SettingKeys.skCharmAPIKey];
                    extInvoice.CreatedTime = invoice.createdTime;
                    extInvoice.ModifiedTime = invoice.modifiedTime;
                    // The ticks are stored as a string alongside the DateTime value.
                    extInvoice.ModifiedTicks = invoice.modifiedTime.Ticks.ToString();
                    extInvoice.Comments = invoice.comments;
                    extInvoice.InvoiceType = (int)invoice.invoiceType;
                    extInvoice.ItemsHaveBeenReturned = invoice.ItemsHaveBeenReturned;
                    extInvoice.SubTotal = invoice.subTotal;
                    extInvoice.Total = invoice.total;
                    extInvoice.Tax = invoice.tax;

                    extInvoice.State = (int)invoice.state;
                    extInvoice.ShippingAmount = invoice.shippingAmount;
                    extInvoice.InvoiceNumber = invoice.invoiceNumber;
                    extInvoice.FinalNumberAssigned = invoice.FinalNumberAssigned;
                    extInvoice.TempNumber = invoice.tempNumber;
                    extInvoice.InvoiceLookupCode = invoice.InvoiceLookupCode;
                    extInvoice.IsVoided = invoice.IsVoided;
                    extInvoice.PreviousState = (int?)invoice.previousState;
                    // Fulfilled dates on or before a fixed cutoff are sent as null, which means
                    // not set. MapExternalInvoiceToInvoice then leaves the receiving invoice's own
                    // date unchanged.
                    if (invoice.fulfilledDate > new DateTime(2010, 1, 10))
                    {
                        extInvoice.FulfilledDate = invoice.fulfilledDate;
                    }
                    else
                    {
                        extInvoice.FulfilledDate = null;
                    }
                    
                    extInvoice.ParkedComments = invoice.ParkedComments;
                    extInvoice.TaxableSubTotal = invoice.taxableSubTotal;


                    extInvoice.SecondaryTaxTotal = invoice.SecondaryTaxTotal;
                    extInvoice.TaxTableId = invoice.taxTable.id;
                    extInvoice.TaxTableOverride = invoice.taxTableOverride;

                    // Only the customer's gid and names are carried. The receiving store matches
                    // on the gid or creates a customer from these names.
                    if (invoice.customer != null)
                    {
                        extInvoice.Customer = new InvoiceCustomerDoc()
                        {
                            Gid = invoice.customer.Gid,
                            FirstName = invoice.customer.firstName,
                            LastName = invoice.customer.lastName,
                        };
                    }
                    else
                    {
                        extInvoice.Customer = null;
                    }

                    // Details and their promotions are rebuilt in full from the local invoice on
                    // each write, replacing the lists held in the document. A missing product or
                    // referenced detail becomes a null gid.
                    extInvoice.Details = invoice.details.Select(id => new InvoiceDetailDoc()
                    {
                        ProductGid = id.product?.Gid,
                        Description = id.description,
                        Qty = id.qty,
                        Total = id.total,
                        ListPrice = id.listPrice,
                        Price = id.price,
                        TaxAmount = id.taxAmount,
                        DiscountAmount = id.discountAmount,
                        DiscountPercent = id.discountPercent,
                        DiscountType = (int)id.discountType,
                        refInvoiceDetailGid = id.refInvoiceDetail?.gid,
                        DetailType = (int)id.invoiceDetailType,
                        Cost = id.cost,
                        Taxable = id.taxable,
                        Gid = id.gid,
                        WidgetType = id.widgetTypeAsInt,
                                              
                        SecondaryTaxAmount = id.SecondaryTaxAmount,
                        Taxable2 = id.Taxable2,
                        CreatedTime = id.createdTime,
                        ModifiedTime = id.modifiedTime,
                        
                        Promotions = id.Promotions.Select(p => new InvoiceDetailPromotionDoc()
                        {
                            Code = p.Code,
                            DiscountAmount = p.DiscountAmount,
                            Gid = p.Gid,
                            PromotionGid = p.PromotionGid,
                            Sequence = p.Sequence,
                            StackOrder = p.StackOrder,
                        })
                        .ToList()
                        
 
                    }).ToList();

                    // Payments are likewise rebuilt in full. The payment method is not carried, so
                    // the receiving store assigns its own configured type.
                    extInvoice.Payments = invoice.payments.Select(p =>
                    {
                        var result = new InvoicePaymentDoc() 
                        {
                            Gid = p.gid,
                            Amount = p.amount,
                            Posted = p.posted,
                        };

                        // Posted dates before a fixed cutoff are sent as null instead of as the
                        // stored value.
                        result.PostedDate = (p.postedDate < new DateTime(2000, 1, 1))
                            ? default(DateTime?)
                            : p.postedDate;
                        result.CreatedTime = p.createdTime;
                        result.ModifiedTime = p.modifiedTime;

                        return result;
                    }).ToList();

                    // needsInsert was set when the document lookup returned null; an existing
                    // document is saved in place instead.
                    if (needsInsert)
                    {
                        _logger.Debug($"Creating Invoice {extInvoice.Gid}...");
                        repo.CreateDocument<StoreToStoreInvoiceDoc>(extInvoice);
                    }
                    else 
                    {
                        _logger.Debug($"Updating Invoice {extInvoice.Gid}");
                        repo.SaveDocument<StoreToStoreInvoiceDoc>(extInvoice);
                    }

                }
                else 
                {
                    _logger.Debug($"Matched");
                }
            }
        }


        /// <summary>
        /// Pulls invoice documents whose revision differs from the S2sRev stored on the matching
        /// local invoice and applies them locally. Each changed invoice is mapped, stamped,
        /// validated and committed in its own UnitOfWork. An exception at any step stops the loop:
        /// earlier invoices stay committed and the current one is discarded, and the exception
        /// surfaces to RunService as the run's error.
        /// </summary>
        public StoreToStoreStatusDoc GetSales()
        {
            var repo = ServiceLocator.Resolve<CharmStoreToStoreRepository>();
            // Connects once for the whole pass, unlike SendSale, which connects per invoice.
            repo.Connect();

            IEnumerable<CharmStoreToStoreRepository.StoreSalesRevView> n = repo.GetStoreSalesRevView();
            int matches = 0, updates = 0, inserts = 0;
            using (var uow = _appSession.BeginUnitOfWork())
            {
                // Loads every local invoice into a gid-to-revision map in one pass, so unchanged
                // documents are skipped without a query each. Example: if the local S2sRev equals
                // the view's Rev, the invoice is matched; an unknown gid or a different Rev
                // triggers an import.
                var salesRev = uow.Query<Invoice>().ToDictionary(k => k.gid, v => v.S2sRev);

                foreach (var crec in n)
                {                    
                    if (salesRev.ContainsKey(crec.InvoiceGid) && (salesRev[crec.InvoiceGid] == crec.Rev))
                    {
                        matches++;
                    }
                    else 
                    {
                        // A separate unit of work on the shared data layer keeps this invoice's
                        // changes apart from the outer one, which is only used to build the
                        // revision map.
                        using(var localUow = new UnitOfWork(_appSession.dataLayer)) 
                        {
                            var invoice = localUow.Query<Invoice>().FirstOrDefault(i => i.gid == crec.InvoiceGid);

                            // The full document is fetched here because the view supplies only the
                            // gid and revision.
                            var extInvoice = repo.GetDocument<StoreToStoreInvoiceDoc>(StoreToStoreInvoiceDoc.IdFor(crec.InvoiceGid));
                                                       
                            if (invoice == null)
                            {
                                inserts++;
                                _logger.Info($"Creating Invoice {extInvoice.Gid}");
                                // The new Invoice gets its gid from the document in
                                // MapExternalInvoiceToInvoice.
                                invoice = new Invoice(localUow);
                            }

                            else
                            {
                                _logger.Info($"Updating Invoice {extInvoice.Gid}");
                                updates++;
                            }

                            MapExternalInvoiceToInvoice(extInvoice, invoice);

                            // Runs after mapping because it stamps the details and payments that
                            // the mapping has just created or replaced.
                            UpdateInvoiceWithS2SConstants(invoice);

                            // Validation of new Invoice
                            ValidateWeCanSave(extInvoice, invoice);

                            // Reached only if validation did not throw; otherwise the unit of work
                            // is disposed without committing this invoice.
                            localUow.CommitChanges();
                        }
                    }
                }

                // These counts cover only the invoices processed before the loop finished; if an
                // invoice throws, this line is not reached.
                _logger.Info($"S2S Store Import Stats: matched={matches}, updated={updates}, inserted={inserts}");
                return new StoreToStoreStatusDoc() { LastRunMatches = matches, LastRunUpdates = updates, LastRunInserts = inserts };
            }
        }

        /// <summary>
        /// Copies a repository document onto a local invoice. Scalar fields are overwritten.
        /// Details are synced by gid, meaning added, updated or deleted, while promotions and
        /// payments are deleted and recreated from the document. The document's Rev becomes S2sRev,
        /// the value GetSales compares on its next run.
        /// </summary>
        private static void MapExternalInvoiceToInvoice(StoreToStoreInvoiceDoc extInvoice, Invoice invoice)
        {
            invoice.gid = extInvoice.Gid;
            invoice.S2s = true;
            invoice.S2sSource = extInvoice.SourceStore;
            invoice.S2sRev = extInvoice.Rev;
            invoice.S2sRecvDateTime = DateTime.Now;

            invoice.comments = extInvoice.Comments;
            invoice.invoiceType = (Invoice.InvoiceType)extInvoice.InvoiceType;
            invoice.ItemsHaveBeenReturned = extInvoice.ItemsHaveBeenReturned;
            invoice.subTotal = extInvoice.SubTotal;
            invoice.total = extInvoice.Total;
            invoice.tax = extInvoice.Tax;

            invoice.SecondaryTaxTotal = extInvoice.SecondaryTaxTotal;

            invoice.state = (Invoice.InvoiceState)extInvoice.State;
            invoice.shippingAmount = extInvoice.ShippingAmount;
            invoice.invoiceNumber = extInvoice.InvoiceNumber;
            invoice.FinalNumberAssigned = extInvoice.FinalNumberAssigned;
            invoice.tempNumber = extInvoice.TempNumber;
            invoice.InvoiceLookupCode = extInvoice.InvoiceLookupCode;
            invoice.IsVoided = extInvoice.IsVoided;
            invoice.previousState = (Invoice.InvoiceState?)extInvoice.PreviousState;
            // A null fulfilled date leaves the local value as it was.
            if (extInvoice.FulfilledDate != null)
            {
                invoice.fulfilledDate = (DateTime)extInvoice.FulfilledDate;
            }

             invoice.ParkedComments = extInvoice.ParkedComments;
            invoice.taxableSubTotal = extInvoice.TaxableSubTotal;
            invoice.createdTime = extInvoice.CreatedTime;
            invoice.modifiedTime = extInvoice.ModifiedTime;

            // Customers are matched by Gid, and an empty Gid counts as no customer. Only a newly
            // created customer receives the document's names; an existing customer's names are
            // left alone.
            if (extInvoice.Customer != null && extInvoice.Customer.Gid != Guid.Empty)
            {
                Customer customer = invoice.Session.Query<Customer>().FirstOrDefault(c => c.Gid == extInvoice.Customer.Gid);
                if (customer == null)
                {
                    //new customer
                    customer = new Customer(invoice.Session)
                    {
                        Gid = extInvoice.Customer.Gid,
                    };

                    customer.firstName = extInvoice.Customer.FirstName;
                    customer.lastName = extInvoice.Customer.LastName;
                }

                invoice.customer = customer;
            }
            else
            {
                invoice.customer = null;
            }

            // The first pass adds an empty detail for each document gid not yet present, and the
            // second pass fills it in. SingleOrDefault throws if two local details share a gid.
            foreach (InvoiceDetailDoc extDet in extInvoice.Details)
            {
                if (invoice.details.SingleOrDefault(d => d.gid == extDet.Gid) == null)
                {
                    invoice.details.Add(new InvoiceDetail(invoice.Session)
                    {
                        Invoice = invoice,
                        gid = extDet.Gid
                    });
                }
            }

            // ToArray takes a snapshot so details can be removed while iterating. Example: local
            // details A and B with document details B and C gives A deleted, B updated, and C
            // (added in the first pass) filled.
            foreach (InvoiceDetail det in invoice.details.ToArray())
            {
                InvoiceDetailDoc extDetail = extInvoice.Details.SingleOrDefault(d => d.Gid == det.gid);
                if (extDetail == null)
                {
                    invoice.details.Remove(det);
                    det.Delete();
                }
                else
                {
                    // The product is looked up by Gid and becomes null when it is not found
                    // locally. ValidateWeCanSave rejects that only for fulfilled invoices.
                    det.product = det.Session.Query<Product>().FirstOrDefault(p => p.Gid == extDetail.ProductGid);
                    det.description = extDetail.Description;
                    det.qty = extDetail.Qty;
                    det.total = extDetail.Total;
                    det.price = extDetail.Price;
                    det.listPrice = extDetail.ListPrice;
                    det.taxAmount = extDetail.TaxAmount;
                    det.discountAmount = extDetail.DiscountAmount;
                    det.discountPercent = extDetail.DiscountPercent;
                    det.discountType = (InvoiceDetail.DiscountType)extDetail.DiscountType;
                    det.invoiceDetailType = (InvoiceDetail.InvoiceDetailType)extDetail.DetailType;
                    det.cost = extDetail.Cost;
                    det.taxable = extDetail.Taxable;
                    det.widgetType = (InvoiceDetail.WidgetType)extDetail.WidgetType;
                    

                    det.SecondaryTaxAmount = extDetail.SecondaryTaxAmount;
                    det.Taxable2 = extDetail.Taxable2;

                    // A null time in the document keeps the detail's current value.
                    if (extDetail.CreatedTime != null)
                    {
                        det.createdTime = extDetail.CreatedTime.Value;
                    }

                    if (extDetail.ModifiedTime != null)
                    {
                        det.modifiedTime = extDetail.ModifiedTime.Value;
                    }

                    // Promotions have no per-gid sync: they are cleared and rebuilt from the
                    // document each time.
                    det.ClearPromotions();
                    foreach (var promo in extDetail.Promotions) 
                    {
                        det.Promotions.Add(new InvoiceDetailPromotion(det.Session)
                        {
                            Gid = promo.Gid,
                            Code = promo.Code,
                            DiscountAmount = promo.DiscountAmount,
                            PromotionGid = promo.PromotionGid,
                            Sequence = promo.Sequence,
                            StackOrder = promo.StackOrder,
                        });
                    }
                }
            }


            // All local payments are deleted and then recreated from the document, each keeping
            // its document gid.
            foreach (InvoicePayment p in invoice.payments.ToArray())
            {
                invoice.payments.Remove(p);
                p.Delete();
            }

            foreach (var extPmt in extInvoice.Payments)
            {
                var pmt = new InvoicePayment(invoice.Session)
                {
                    gid = extPmt.Gid,
                    amount = extPmt.Amount,
                    

                    posted = extPmt.Posted,
                    
                    Invoice = invoice,
                };

                if (extPmt.CreatedTime != null)
                {
                    pmt.createdTime = extPmt.CreatedTime.Value;
                }
                
                if (extPmt.ModifiedTime != null)
                {
                    pmt.modifiedTime = extPmt.ModifiedTime.Value;
                }

                // A null posted date keeps whatever value the new payment starts with.
                if (extPmt.PostedDate != null)
                {
                    pmt.postedDate = (DateTime)extPmt.PostedDate;
                }

                invoice.payments.Add(pmt);
            }
        }

        /// <summary>
        /// Returns one message line naming the field and both values when they differ, or an empty
        /// string when they are equal, so callers can concatenate the results.
        /// </summary>
        private string ValidateField<T>(string fieldName, T extInvoice, T intInvoice) where T : IEquatable<T>
        {
            if (extInvoice.Equals(intInvoice) == false)
            {
                return $"{fieldName} does not match (ext={extInvoice}) (int={intInvoice}). \n";
            }
            return "";
        }
        
        private void ValidateWeCanSave(StoreToStoreInvoiceDoc extInvoice, Invoice invoice)
        {

            /*
            Rule that only applies to Fulfilled Sales 
                (for parked or quote sales, we just save, but don't calculate totals, which can cause some Invoice Details to have a product that is null)

            - retain our computed Tax, SecondaryTax, Subtotal, and Total, but compare it to the backend doc, and if they don't match, then raise a validation exception.
            - The goal is:
                1) catch mapping errors from external doc to internal, which indicates a problem in the code.
                2) catch internal calculations that differ, since that shouldn't be happening if all the code is the same on each site, therefore it also indicates a problem.
            */

            if (invoice.state != Invoice.InvoiceState.Fulfilled) { return; }
            // Collects every mismatch before throwing, so one exception message reports all of
            // them.
            string errors = "";
            // CalculateTotals overwrites the tax and total values just mapped, so the comparisons
            // below set the sender's figures against this store's recalculation.
            invoice.CalculateTotals();

            errors += ValidateField("Tax", extInvoice.Tax, invoice.tax);
            errors += ValidateField("SecondaryTaxTotal", extInvoice.SecondaryTaxTotal, invoice.SecondaryTaxTotal);
            errors += ValidateField("SubTotal", extInvoice.SubTotal, invoice.subTotal);
            errors += ValidateField("Total", extInvoice.Total, invoice.total);

            // A fulfilled invoice is rejected if any detail's product could not be found locally.
            if (invoice.details.Any(p => p.product == null)) 
            {
                errors += "Details with null products";
            }

            if (errors != "")
            {
                // Throwing here keeps GetSales from committing the invoice and ends that import
                // pass.
                throw new Exception(errors);
            }

        }

        /// <summary>
        /// Stamps an imported invoice with this store's configured location, user and other-payment
        /// type. A setting of 0, which is the default when unset, throws
        /// ConfigurationNeededException, and so does an id with no matching record. All six checks
        /// run before the invoice is changed.
        /// </summary>
        private void UpdateInvoiceWithS2SConstants(Invoice invoice)
        {
            // Establish values
            var locationId = _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemStoreToStoreSalesImportLocationId, 0);
            var userId = _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemStoreToStoreSalesImportUserId, 0);
            var paymentTypeId = _settingsCoordinator.system.getSettingAsInt(SettingKeys.skSystemStoreToStoreSalesImportPaymentTypeId, 0);

            if (locationId == 0)
            {
                throw new ConfigurationNeededException(0, "Config needs location for imported sales", "");
            }
            if (userId == 0)
            {
                throw new ConfigurationNeededException(0, "Config needs user for imported sales", "");
            }
            if (paymentTypeId == 0)
            {
                throw new ConfigurationNeededException(0, "Config needs paymentType for imported sales", "");
            }

            

            // Access values
            var location = invoice.Session.Query<ProductLocation>().FirstOrDefault(l => l.id == locationId);
            // The lookups use the invoice's own session, so the objects assigned below belong to
            // the same unit of work.
            var user = invoice.Session.Query<User>().FirstOrDefault(l => l.id == userId);
            var paymentType = invoice.Session.Query<OtherPaymentType>().FirstOrDefault(l => l.id == paymentTypeId);

            if (location == null)
            {
                throw new ConfigurationNeededException(0, "Invalid location id", "");
            }
            if (user == null)
            {
                throw new ConfigurationNeededException(0, "Invalid user id", "");
            }
            if (paymentType == null)
            {
                throw new ConfigurationNeededException(0, "Invalid paymentType id", "");
            }


            // Map values to invoice
            foreach (var line in invoice.details)
            {
                line.location = location;
                // Only ReserveAndSale lines get a reserve location; it is cleared on every other
                // line type.
                if (line.invoiceDetailType == InvoiceDetail.InvoiceDetailType.ReserveAndSale)
                {
                    line.reserveLocation = location;
                }
                else
                {
                    line.reserveLocation = null;
                }
            }
            foreach (var line in invoice.details)
            {
                // All commission on every line goes to the configured import user.
                line.SetAllCommissionToUser(user);
            }

            // The sender's users are not carried in the document, so the configured user becomes
            // creator and modifier of the invoice, its lines and its payments.
            invoice.modifiedBy = user;
            invoice.createdBy = user;
            foreach (var line in invoice.details)
            {
                line.createdBy = user;
                line.modifiedBy = user;
            }
            foreach (var payment in invoice.payments)
            {
                // Every payment becomes an 'other' payment of the configured type, whatever method
                // it had at the sending store.
                payment.method = InvoicePayment.InvoicePaymentMethodType.other;
                payment.otherType = paymentType;
                payment.createdBy = user;
                payment.modifiedBy = user;
            }

        }

        // Async job callback
        public async Task Execute(IJobExecutionContext context)
        {
            // Quartz entry point. It has no await, so the pass runs on the calling thread, and
            // exceptions are logged here instead of reaching the scheduler.
            _logger.Debug("Running as job");
            try
            {                
                RunService();

            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Unexpected exception");
            }

            _logger.Debug("Done");
        }
    }
}
