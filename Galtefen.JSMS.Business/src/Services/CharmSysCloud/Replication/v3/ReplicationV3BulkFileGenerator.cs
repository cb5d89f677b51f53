/*
 * Builds a zipped JSON snapshot of the local entity tables and uploads it to the cloud as a bulk
 * replication job, with the replication setting switched off while this happens. SendBulkFile runs
 * the sequence: turn the setting off, wait, read the highest local sequence, have GenBulkFile
 * write the archive, upload it, register it, poll the job and turn the setting back on.
 * GenBulkFile picks the path, and WriteBulkJsonTo writes an index entry and then one JSON array
 * entry per selected entity type through ProcessJsonFile. ProcessJsonFile pulls id-ordered pages
 * from FillItemBatch until one comes back empty. The static config field is replaced by every
 * constructor call, so all instances share the most recent one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using NLog;
using Galtefen.Charm.Configuration.Config;
using Galtefen.Charm.Objects.Replication;
using Galtefen.CharmSysCloud.Client;
using Galtefen.JSMS.Business.Application;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Model.Compliance;
using Galtefen.JSMS.Business.Model.SystemEntities;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using DevExpress.Xpo;
using Microsoft.Azure.Storage.Blob;
namespace Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3;

public class ReplicationV3BulkFileGenerator
{
	private IAppSession _appSession;

	private ISettingsCoordinator _settingsCoordinator;

	private IAppState _appState;

	private CharmSysCloudClient _client;

	private static NLog.Logger _logger = LogManager.GetLogger("Galtefen.JSMS.Business.Services.CharmSysCloud.Replication.v3.ReplicationV3BulkFileGenerator");

	/// <summary>
	/// Static but assigned in the constructor, so constructing another instance overwrites the
	/// value every existing instance reads for the API key and computer id.
	/// </summary>
	private static Galtefen.Charm.Configuration.Config.CharmConfig _config;

	public ReplicationV3BulkFileGenerator(IAppSession appSession, IAppState appState, ISettingsCoordinator settingsCoordinator, CharmSysCloudClient client)
	{
		_appSession = appSession;
		_appState = appState;
		_config = Galtefen.Charm.Configuration.CharmConfigurationService.Shared.Config;
		_settingsCoordinator = settingsCoordinator;
		_client = client;
	}

	/// <summary>
	/// Changes only the stored setting; nothing here waits for replication to stop, which is why
	/// SendBulkFile sleeps after calling it. There is no await inside, so the returned task is
	/// already complete.
	/// </summary>
	public async Task DisableReplication()
	{
		_settingsCoordinator.system.setSetting("system.repv3.enabled", value: false);
	}

	public async Task EnableReplication()
	{
		_settingsCoordinator.system.setSetting("system.repv3.enabled", value: true);
	}

	/// <summary>
	/// A null or whitespace entityToSend exports every type; any other value exports only the type
	/// whose name matches it exactly and case-sensitively, and an unmatched name yields an archive
	/// holding only index.json. Every exception is caught and logged here, so callers never see a
	/// failure.
	/// </summary>
	public async Task SendBulkFile(string entityToSend = null)
	{
		try
		{
			_logger.Info("Grabbing sequence");
			using UnitOfWork uow = _appSession.BeginUnitOfWork();
			_logger.Info("Shutting down replication.");
			// Switching replication off and pausing before the sequence is read means the recorded
			// sequence is taken after the 10-second pause, not before it.
			await DisableReplication();
			_logger.Info("Pausing for 10 seconds to ensure it stops...");
			await Task.Delay(10000);
			// When the table has no rows, max returns NULL and the cast to int throws; the outer
			// catch logs it and the finally block still turns replication back on.
			int storeSeq = (int)(await uow.ExecuteScalarAsync("select max(seq) from RepV3EntityStatus", _appState.AppShuttingDownToken));
			_logger.Info($"Local sequence is {storeSeq}");
			_logger.Info("Generating file...");
			// The sequence read above is stored in the archive's index.json, so the cloud side
			// receives the local position the snapshot was taken at.
			string filename = await GenBulkFile(storeSeq, entityToSend);
			_logger.Info("Getting URL");
			// The job supplies both the id used by every later call and the upload URL; the blob
			// is built from that URL alone with no separate credentials, so any access rights must
			// be carried in the URL.
			ReplicationV3BulkFileJobCreateResponseDto startTask = await _client.StoreData.ReplicationV3.Store2CloudBulkJob.CreateJob(_appState.AppShuttingDownToken);
			CloudBlockBlob blockBlob = new CloudBlockBlob(new Uri(startTask.UploadUrl));
			// Files larger than 1 MiB (1048576 bytes) are sent as separate blocks instead of one
			// request, and only one block is in flight at a time.
			BlobRequestOptions blobRequestOptions = new BlobRequestOptions
			{
				SingleBlobUploadThresholdInBytes = 1048576L,
				ParallelOperationThreadCount = 1
			};
			// Block size of 308224 bytes (301 KiB). For a 10 MiB file (10485760 bytes), 34 full
			// blocks carry 10479616 bytes and a 35th carries the remaining 6144.
			blockBlob.StreamWriteSizeInBytes = 308224;
			// Progress<T> raises the callback through the captured synchronization context or the
			// thread pool, so the log lines may arrive after the upload call has moved on.
			Progress<Microsoft.Azure.Storage.Core.Util.StorageProgress> uploadProgress = new Progress<Microsoft.Azure.Storage.Core.Util.StorageProgress>(delegate(Microsoft.Azure.Storage.Core.Util.StorageProgress progress)
			{
				_logger.Info($"Bytes uploaded: {progress.BytesTransferred}");
			});
			await blockBlob.UploadFromFileAsync(filename, null, blobRequestOptions, null, uploadProgress, _appState.AppShuttingDownToken);
			// Tells the service the upload for this job id is finished; polling only starts after
			// this call.
			await _client.StoreData.ReplicationV3.Store2CloudBulkJob.Uploaded(startTask.JobId, _appState.AppShuttingDownToken);
			bool done = false;
			bool success = false;
			// Polls every 5 seconds and has no time limit. A status call that throws is logged and
			// retried unless shutdown is signalled, so only a completed job, or cancellation through
			// the shutdown token, ends the loop.
			while (!done)
			{
				try
				{
					ReplicationV3BulkFileJobStatusResponseDto bulkTaskStatus = await _client.StoreData.ReplicationV3.Store2CloudBulkJob.Status(startTask.JobId, _appState.AppShuttingDownToken);
					_logger.Info(" State -> " + bulkTaskStatus.State + " Status -> " + bulkTaskStatus.StatusMessage + " ");
					// Only a completed job ends the loop; Success is read from the same response,
					// so an incomplete job is never judged a success.
					if (bulkTaskStatus.JobCompleted)
					{
						done = true;
						success = bulkTaskStatus.Success;
					}
				}
				catch (OperationCanceledException) when (_appState.AppShuttingDownToken.IsCancellationRequested)
				{
					throw;
				}
				catch (Exception e)
				{
					_logger.Error(e);
				}
				// The delay also runs once after the job completes, adding 5 seconds before the
				// outcome is handled. It sits outside the inner try, so a shutdown cancellation
				// here exits the loop directly.
				await Task.Delay(5000, _appState.AppShuttingDownToken);
			}
			if (success)
			{
				_logger.Info("Reenabling Replication");
				await EnableReplication();
				// Only a successful job reports resumption to the service.
				await _client.StoreData.ReplicationV3.Store2CloudBulkJob.Resumed(startTask.JobId, _appState.AppShuttingDownToken);
			}
			else
			{
				_logger.Info("Job failed, not resuming replication");
			}
		}
		catch (Exception e2)
		{
			_logger.Error(e2, "Unexpected exception " + e2.Message);
		}
		finally
		{
			// Runs on every exit path, so the setting is turned back on after a failed job or an
			// exception as well as after success.
			_logger.Info("Reenabling Replication");
			await EnableReplication();
		}
	}

	/// <summary>
	/// The name combines the API key and local time to the second (14 digits, yyyyMMddHHmmss), so
	/// two calls within the same second get the same path. The returned full path is what
	/// SendBulkFile uploads.
	/// </summary>
	public async Task<string> GenBulkFile(int sequence = 0, string entityToSend = null)
	{
		string filename = "bfv3-" + _config.ApiKey + "-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".zip";
		string bulkFileFolder = "C:\\charm\\repv3\\bulkfilegen";
		// CreateDirectory also creates any missing parent folders of the fixed path.
		if (!Directory.Exists(bulkFileFolder))
		{
			Directory.CreateDirectory(bulkFileFolder);
		}
		filename = Path.Combine(bulkFileFolder, filename);
		await WriteBulkJsonTo(filename, sequence, entityToSend);
		return filename;
	}

	/// <summary>
	/// The archive and file stream are using declarations, so they are disposed only when this
	/// method returns; the zip is complete and readable on disk only after that. Entity entries
	/// appear in the fixed order of the checks below.
	/// </summary>
	public async Task WriteBulkJsonTo(string fileName, int sequence, string entityToSend)
	{
		_logger.Info("Bulk export beginning to " + fileName);
		using FileStream fileWriterStream = File.OpenWrite(fileName);
		using ZipArchive archive = new ZipArchive(fileWriterStream, ZipArchiveMode.Create);
		// The using block closes the index entry's stream before any entity entry is created, so
		// index.json is always the first entry written.
		using (JsonTextWriter fileWriter = new JsonTextWriter(new StreamWriter(archive.CreateEntry("index.json", CompressionLevel.Optimal).Open())))
		{
			// This serializer uses default settings, so null values in the index are written out,
			// unlike the entity entries, which omit them.
			new JsonSerializer().Serialize(fileWriter, new ReplicationV3BulkFileIndexDto
			{
				ApiKey = _config.ApiKey,
				ComputerGid = _config.ComputerGuid,
				GeneratedDate = DateTime.UtcNow,
				Sequence = sequence
			});
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Users")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Admin.Security.User>("Users", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Groups")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Admin.Security.Group>("Groups", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Customers")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Customer>("Customers", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "AddressTypes")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.AddressType>("AddressTypes", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "PhoneTypes")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.PhoneType>("PhoneTypes", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Countries")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Country>("Countries", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Cities")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.City>("Cities", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "States")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.State>("States", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Provinces")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Province>("Provinces", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "CityInternationals")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.CityInternational>("CityInternationals", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ClockEntries")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Employee.ClockEntry>("ClockEntries", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "TransactionClasses")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Store.InvoiceClass>("TransactionClasses", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "TransactionNumbers")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Store.InvoiceNumber>("TransactionNumbers", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "TaxTables")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Store.TaxTable>("TaxTables", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "SystemSettings")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Framework.Model.Settings.SystemSetting>("SystemSettings", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "InvoiceTypeReceiptTexts")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Store.InvoiceTypeReceiptText>("InvoiceTypeReceiptTexts", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "DatabaseBackupStats")
		{
			await ProcessJsonFile<DatabaseBackupStats>("DatabaseBackupStats", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ProductInventoryLogs")
		{
			// A batch size of 50000 means far fewer queries per pass for this view than the
			// default 5000.
			await ProcessJsonFile<StoreProductInventoryLog_RepV3DtoView>("ProductInventoryLogs", archive, 50000);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ProductVendors")
		{
			await ProcessJsonFile<ProductVendor>("ProductVendors", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ProductCategories")
		{
			await ProcessJsonFile<ProductCategory>("ProductCategories", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ProductLocations")
		{
			await ProcessJsonFile<ProductLocation>("ProductLocations", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "PurchaseOrders")
		{
			// With 100 rows per batch, 1,050 purchase orders take 10 full batches, one batch of 50
			// and a final empty batch: 12 queries in all.
			await ProcessJsonFile<PurchaseOrder>("PurchaseOrders", archive, 100);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ComplianceEvents")
		{
			await ProcessJsonFile<ComplianceEvent>("ComplianceEvents", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ComplianceTriggerDefinitions")
		{
			await ProcessJsonFile<ComplianceTriggerDefinition>("ComplianceTriggerDefinitions", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "OtherPaymentTypes")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.OtherPaymentType>("OtherPaymentTypes", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ReceivedOrders")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.ReceivedOrder>("ReceivedOrders", archive, 100);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "InventoryTasks")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.InventoryTask>("InventoryTasks", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ProductAttributes")
		{
			await ProcessJsonFile<ProductAttribute>("ProductAttributes", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ProductClassifications")
		{
			await ProcessJsonFile<ProductClassification>("ProductClassifications", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Books")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Book>("Books", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "TenderTypes")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.TenderType>("TenderTypes", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "RolledUpInventories")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.RolledUpInventory>("RolledUpInventories", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Products")
		{
			await ProcessJsonFile<Product>("Products", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Transactions")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Invoice>("Transactions", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "RolledUpInventoryDeltas")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.RolledUpInventoryDelta>("RolledUpInventoryDeltas", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "RolledUpInventorySummaries")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.RolledUpInventorySummary>("RolledUpInventorySummaries", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "RolledUpDailySales")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Store.RolledUpDailySales>("RolledUpDailySales", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ProductInventoryAdjustments")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.ProductInventoryAdjustment>("ProductInventoryAdjustments", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "InventoryAudits")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.InventoryAudit>("InventoryAudits", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Currencies")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.MultiCurrency.Currency>("Currencies", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ForeignCurrencyPaymentExchangeRates")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.MultiCurrency.ForeignCurrencyPaymentExchangeRate>("ForeignCurrencyPaymentExchangeRates", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "ForeignCurrencyExchangeRateHistories")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.MultiCurrency.ForeignCurrencyPaymentExchangeRateHistory>("ForeignCurrencyExchangeRateHistories", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "TransactionFiscalDocuments")
		{
			await ProcessJsonFile<Galtefen.JSMS.Business.Model.FiscalDocuments.CharmInvoiceFiscalDocument>("TransactionFiscalDocuments", archive);
		}
		if (string.IsNullOrWhiteSpace(entityToSend) || entityToSend == "Promotions")
		{
			await ProcessJsonFile<global::Galtefen.JSMS.Business.Model.Store.Promotions.Promotion>("Promotions", archive);
		}
	}

	/// <summary>
	/// Writes one entry named after propertyName holding a single JSON array of every exported row;
	/// an empty table produces an empty array. The constraint ensures each item is an XPO object
	/// that can produce AsCharmObject.
	/// </summary>
	public async Task ProcessJsonFile<TSource>(string propertyName, ZipArchive archive, int batchSize = 5000) where TSource : XPBaseObject, IRepV3EntityReplicatedToSlave
	{
		_logger.Info("Exporting " + propertyName);
		ZipArchiveEntry fileEntry = archive.CreateEntry(propertyName + ".json", CompressionLevel.Optimal);
		using Stream jsonFileStream = fileEntry.Open();
		using StreamWriter fileWriter = new StreamWriter(jsonFileStream);
		using JsonTextWriter jsonWriter = new JsonTextWriter(fileWriter);
		System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
		await jsonWriter.WriteStartArrayAsync();
		// The loop always issues one extra query, the one that returns no rows, because only an
		// empty batch stops it.
		int loadedItems = 0;
		int nextKey = 0;
		int totalItems = 0;
		do
		{
			// nextKey starts at 0 and becomes the highest id of each batch, which the next call
			// uses as its lower bound.
			var (loadedTotal, fromKey2) = FillItemBatch<TSource>(propertyName, jsonWriter, batchSize, nextKey);
			totalItems += loadedTotal;
			nextKey = fromKey2;
			loadedItems = loadedTotal;
		}
		while (loadedItems != 0);
		await jsonWriter.WriteEndArrayAsync();
		_logger.Info($"--- Exported {totalItems} {propertyName} in {sw.ElapsedMilliseconds}ms");
	}

	/// <summary>
	/// Each batch opens and disposes its own unit of work, so the objects it loads are released
	/// before the next batch is loaded. It returns the number of rows loaded and their highest id,
	/// or 0 when nothing was loaded.
	/// </summary>
	private (int loadedTotal, int fromKey) FillItemBatch<TSource>(string propertyName, JsonTextWriter jsonWriter, int take, int fromKey) where TSource : XPBaseObject, IRepV3EntityReplicatedToSlave
	{
		// Properties whose value is null are left out of each exported object instead of being
		// written as null.
		JsonSerializer serializer = new JsonSerializer
		{
			NullValueHandling = NullValueHandling.Ignore
		};
		using UnitOfWork uow = _appSession.BeginUnitOfWork();
		_logger.Info($"   --> Loading Batch Of {propertyName} ({fromKey}/{take})");
		System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
		// Keyset paging: only rows with id above the last batch's highest id, in id order, so each
		// batch resumes where the previous one stopped and no row is read twice. This holds only
		// while ids are positive; a row with id 0 or below is never exported.
		// The exported types share no base that declares id (objects and views alike), so the id
		// is reached by name.
		var entity = System.Linq.Expressions.Expression.Parameter(typeof(TSource), "i");
		// Expression.Property throws if TSource has no property named id, and building the
		// Func<TSource, int> lambda throws if that property is not an int, so every exported type
		// must expose an int id.
		var idOf = System.Linq.Expressions.Expression.Lambda<Func<TSource, int>>(System.Linq.Expressions.Expression.Property(entity, "id"), entity);
		var afterKey = System.Linq.Expressions.Expression.Lambda<Func<TSource, bool>>(System.Linq.Expressions.Expression.GreaterThan(idOf.Body, System.Linq.Expressions.Expression.Constant(fromKey)), entity);
		// The query is built from expression trees rather than a compiled delegate, so the filter,
		// ordering and Take can be translated into the database query instead of filtering rows in
		// memory.
		List<TSource> items = uow.Query<TSource>().Where(afterKey).OrderBy(idOf).Take(take).ToList();
		int loadedTotal = items.Count();
		// Because the rows are ordered by id, the maximum is the last item's id. With fromKey 0,
		// take 5000 and ids 1 to 5000, this returns 5000 and the next call loads ids above 5000.
		int fromKey2 = ((loadedTotal > 0) ? items.Max(idOf.Compile()) : 0);
		_logger.Info($"   --> Loaded {items.Count} {propertyName} in {sw.ElapsedMilliseconds}ms");
		// Prefetching loads these related collections for the whole batch at once, instead of one
		// lookup per customer when serialization touches them.
		if (typeof(TSource) == typeof(global::Galtefen.JSMS.Business.Model.Customer))
		{
			_logger.Info("   --> Prefetching");
			sw.Restart();
			uow.PreFetch(items.ConvertAll((TSource i) => i as global::Galtefen.JSMS.Business.Model.Customer), "addresses", "wishList", "phoneNumbers", "creditLog", "milestones");
			_logger.Info($"   --> Prefetched in {sw.ElapsedMilliseconds}ms");
		}
		if (typeof(TSource) == typeof(Product))
		{
			_logger.Info("   --> Prefetching");
			sw.Restart();
			uow.PreFetch(items.ConvertAll((TSource i) => i as Product), "AttributeOptions", "Classifications", "suggestedProducts", "relatedProducts", "ProductKitMembers", "productOldStyleNumbers", "productCategories");
			_logger.Info($"   --> Prefeteched in {sw.ElapsedMilliseconds}ms");
		}
		if (typeof(TSource) == typeof(global::Galtefen.JSMS.Business.Model.Invoice))
		{
			_logger.Info("   --> Prefetching");
			sw.Restart();
			// Invoices use the overload that takes class info, and the list includes nested paths
			// such as details.commission, so related data two levels deep is loaded for the batch
			// as well.
			uow.PreFetch(uow.GetClassInfo<global::Galtefen.JSMS.Business.Model.Invoice>(), items, "details", "payments", "logEntries", "details.commission", "details.Promotions");
			_logger.Info($"   --> Prefeteched in {sw.ElapsedMilliseconds}ms");
		}
		_logger.Info("   --> Generating Json");
		sw.Restart();
		foreach (TSource item in items)
		{
			// Each item becomes one element of the shared array; the writer is only flushed when
			// ProcessJsonFile disposes it.
			serializer.Serialize(jsonWriter, item.AsCharmObject());
		}
		_logger.Info($"   <-- Exporeted {loadedTotal} in {sw.ElapsedMilliseconds}ms");
		return (loadedTotal, fromKey2);
	}
}
