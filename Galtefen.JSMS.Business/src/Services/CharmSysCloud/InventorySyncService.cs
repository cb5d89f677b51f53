using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.CharmSysCloud.Client;
using Galtefen.CharmSysCloud.Dto.StoreApi.StoreData;
using Galtefen.JSMS.Business.Model.Replication;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Services.CharmSysCloud;

/// <summary>
/// Sends the store's stock levels to the cloud (charmc replicate inventory). The rows come from
/// the view RepCloudView_StockEntry: the products of cloud vendors whose inventory changed since
/// their stock entry was last replicated, and the entries of products since removed. Each entry the
/// cloud accepts is marked replicated in RepCloudStatus.
/// </summary>
public class InventorySyncService
{
    private const int BatchSize = 100;
    private static readonly Logger _logger = LogManager.GetCurrentClassLogger();
    private readonly IAppSession _appSession;
    private readonly CharmSysCloudClient _client;

    public InventorySyncService(IAppSession appSession, CharmSysCloudClient client)
    {
        _appSession = appSession;
        _client = client;
    }

    /// <summary>Sends the entries changed since they were last replicated.</summary>
    public void SyncInventory()
    {
        int sent = 0;
        while (true)
        {
            using UnitOfWork uow = _appSession.BeginUnitOfWork();
            var rows = uow.Query<RepCloudView_StockEntry>().ToList().Where(r => r.IsValidToReplicate()).Take(BatchSize).ToList();
            if (rows.Count == 0)
                break;

            var requests = rows.Select(AsRequest).ToList();
            var results = _client.StoreData.UpdateInventory(requests).Result?.ToList() ?? new List<StockEntryUpdateRequestResult>();
            int accepted = 0;
            foreach (var row in rows)
            {
                var gid = row.Key.ProductGid ?? Guid.Empty;
                var result = results.FirstOrDefault(r => r.ProductGid == gid);
                if (result == null || result.Errored)
                {
                    _logger.Warn($"Stock entry of {gid} not accepted: {result?.Message}");
                    continue;
                }
                MarkReplicated(uow, row);
                accepted++;
            }
            uow.CommitChanges();
            sent += accepted;
            // Nothing accepted: the same rows would come back, so stop here.
            if (accepted == 0)
                break;
        }
        _logger.Info($"Replicated {sent} stock entries");
    }

    /// <summary>Forgets when each stock entry was replicated and sends them all again.</summary>
    public void FullSyncInventory()
    {
        using (UnitOfWork uow = _appSession.BeginUnitOfWork())
        {
            foreach (var status in uow.Query<RepCloudStatus>().Where(s => s.ItemType == RepCloudStatus.ReplicationItemType.StockEntry).ToList())
            {
                status.TimeReplicated = null;
            }
            uow.CommitChanges();
        }
        SyncInventory();
    }

    private static StockEntryUpdateRequest AsRequest(RepCloudView_StockEntry row)
    {
        if (row.IsDeleted())
        {
            return new StockEntryUpdateRequest { ProductGid = row.Key.RepCloudStatus.ItemGid, Delete = true, ModifiedDateTime = DateTime.Now };
        }
        return new StockEntryUpdateRequest
        {
            ProductGid = row.Key.ProductGid.Value,
            QtyAvailable = row.QtyOnHand.Value - row.QtyOnHandReserved.Value,
            QtyReserved = row.QtyOnHandReserved.Value,
            QtyOnOrder = row.QtyOnOrder ?? 0,
            AppVisible = row.AppActive.Value,
            ModifiedDateTime = row.ModifiedTime,
        };
    }

    private static void MarkReplicated(UnitOfWork uow, RepCloudView_StockEntry row)
    {
        var status = row.Key.RepCloudStatus == null ? null : uow.GetObjectByKey<RepCloudStatus>(row.Key.RepCloudStatus.id);
        if (status == null)
        {
            status = new RepCloudStatus(uow) { ItemGid = row.Key.ProductGid.Value, ItemType = RepCloudStatus.ReplicationItemType.StockEntry };
        }
        status.TimeReplicated = DateTime.Now;
        status.ModifiedTime = row.ModifiedTime;
    }
}
