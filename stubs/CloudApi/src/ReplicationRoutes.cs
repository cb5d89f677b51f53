// Cloud API stand-in: replication v2 per entity route (status, revisions, presend check, get, update, validation, report dates, ranges) and the data export zip job.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.Charm.Replication;
using Galtefen.Charm.Replication.Common;
using Galtefen.Charm.Replication.Local;
using Galtefen.Charm.Replication.Protocol.Objects;
using Galtefen.CharmSysCloud.Dto.StoreApi.StoreData;

namespace CloudApi
{
    public partial class CloudApiServer
    {
        /// <summary>The cloud's copy of one replicated entity; Id is fixed at its first arrival, Sequence moves with every change.</summary>
        public class CloudEntity : IReplicatedEntity
        {
            public int Id { get; set; }
            public int Sequence { get; set; }
            public Guid Gid { get; set; }
            public int Rev { get; set; }
            public string RevTime { get; set; }
            public bool Deleted { get; set; }
            public List<ReplicationRevision> RevisionTree { get; set; } = new List<ReplicationRevision>();
            public JToken Entity { get; set; }
            [JsonIgnore]
            public ReplicatedEntityType EntityType { get; set; }
        }

        /// <summary>One entity route's file, replication/&lt;route&gt;.json.</summary>
        public class EntityStore
        {
            public ReplicationLinkStatus Status { get; set; } = new ReplicationLinkStatus();
            public List<ReplicationValidationCheckpoint> Validations { get; set; } = new List<ReplicationValidationCheckpoint>();
            public int LastSequence { get; set; }
            public int LastId { get; set; }
            public List<CloudEntity> Entities { get; set; } = new List<CloudEntity>();
        }

        const string V2 = "storeapi/v2/replication/";

        void MapReplicationRoutes()
        {
            Map("GET", V2 + "zipfilejob/queue", QueueZipJob);
            Map("GET", V2 + "zipfilejob/status/{gid}", c => c.Read<List<CloudDataZipGenJobStatusDto>>("zipjobs.json").FirstOrDefault(j => j.Gid == c.GuidArg("gid"))
                                                            ?? throw new HttpError(404, "No such export job"));
            Map("GET", "files/{store}/{name}", DownloadExport, anonymous: true);
            Map("GET", V2 + "productinventorylog/dailySummary", c => DailySummaries(Entities(c, "productInventoryLog"), DateTime.MinValue, DateTime.MaxValue));
            Map("GET", V2 + "productinventorylog/reportDate/{date}", c => EntitiesOfDay(Entities(c, "productInventoryLog"), c.DateArg(c["date"])));

            Map("GET", V2 + "{entity}/status", c => CurrentStatus(c, LoadEntities(c)));
            Map("POST", V2 + "{entity}/status", UpdateLinkStatus);
            Map("POST", V2 + "{entity}/validation", UpdateValidation);
            Map("GET", V2 + "{entity}/list/{startAt}/{take}", c => ListRevisions(c, null));
            Map("GET", V2 + "{entity}/list/{startAt}/{take}/{lastId}", c => ListRevisions(c, c.IntArg("lastId")));
            Map("POST", V2 + "{entity}/revisions", RevisionsSince);
            Map("POST", V2 + "{entity}/presendcheck", PresendCheck);
            Map("GET", V2 + "{entity}/summary", Summary);
            Map("POST", V2 + "{entity}/get", GetEntities);
            Map("POST", V2 + "{entity}/update", UpdateEntities);
            Map("GET", V2 + "{entity}/reportdate/{date}", c => EntitiesOfDay(Entities(c, null), c.DateArg(c["date"])));
            Map("GET", V2 + "{entity}/range/{startAt}/{take}", c => Range(c, null));
            Map("GET", V2 + "{entity}/range/{startAt}/{take}/{lastId}", c => Range(c, c.IntArg("lastId")));
        }

        static ReplicatedEntityDefinition Definition(string route) =>
            ReplicatedEntityDefinition.Entities.FirstOrDefault(d => string.Equals(d.Route, route, StringComparison.OrdinalIgnoreCase))
            ?? throw new HttpError(404, $"'{route}' is no replicated entity route");

        static string EntityFile(ReplicatedEntityDefinition definition) => Path.Combine("replication", definition.Route + ".json");

        EntityStore LoadEntities(Call c, string route = null)
        {
            var definition = Definition(route ?? c["entity"]);
            var store = c.Read<EntityStore>(EntityFile(definition));
            foreach (var entity in store.Entities)
                entity.EntityType = definition.EntityType;
            store.Status.EntityType = definition.EntityType;
            return store;
        }

        void SaveEntities(Call c, EntityStore store) => c.Write(EntityFile(Definition(c["entity"])), store);

        List<CloudEntity> Entities(Call c, string route) => LoadEntities(c, route).Entities.Where(e => !e.Deleted).ToList();

        static ReplicationLinkStatus CurrentStatus(Call c, EntityStore store)
        {
            var status = store.Status;
            status.SourceComputerGuid = c.ComputerGuid;
            status.StatusSource = ReplicationSourceType.Cloud;
            status.StatusSourceCurrentSequence = store.LastSequence;
            return status;
        }

        /// <summary>Records how far one side has sent: Store moves LastStoreSequence, Cloud LastCloudSequence.</summary>
        object UpdateLinkStatus(Call c)
        {
            var checkpoint = c.BodyAs<ReplicationCheckpoint>();
            var store = LoadEntities(c);
            if (checkpoint.ReplicationSource == ReplicationSourceType.Store)
            {
                store.Status.LastStoreSequence = checkpoint.LastSentSequence;
                store.Status.LastTimeStoreDataSent = DateTime.Now;
            }
            else
            {
                store.Status.LastCloudSequence = checkpoint.LastSentSequence;
                store.Status.LastTimeCloudDataSent = DateTime.Now;
            }
            SaveEntities(c, store);
            return CurrentStatus(c, store);
        }

        object UpdateValidation(Call c)
        {
            var checkpoint = c.BodyAs<ReplicationValidationCheckpoint>();
            var store = LoadEntities(c);
            store.Validations.Add(checkpoint);
            if (!checkpoint.Errored)
            {
                store.Status.LastTimeFullVerificationDone = checkpoint.ValidationEndTime;
                store.Status.LastFullVerificationErrors = checkpoint.TotalInserts + checkpoint.TotalUpdates + checkpoint.TotalDeletes;
            }
            SaveEntities(c, store);
            return null;
        }

        List<CloudEntity> InRange(Call c, int? lastId) =>
            Entities(c, null).Where(e => e.Id >= c.IntArg("startAt") && (lastId == null || e.Id <= lastId))
                .OrderBy(e => e.Id).Take(c.IntArg("take")).ToList();

        object ListRevisions(Call c, int? lastId)
        {
            var entities = InRange(c, lastId);
            return new ReplicationListResult
            {
                Revisions = entities.Select(e => new ReplicatedEntityRevision { Gid = e.Gid, Rev = e.Rev, RevTime = e.RevTime }).OrderBy(r => r.Gid).ToList(),
                FirstId = entities.Any() ? entities.Min(e => e.Id) : 0,
                LastId = entities.Any() ? entities.Max(e => e.Id) : 0,
            };
        }

        object Range(Call c, int? lastId)
        {
            var entities = InRange(c, lastId);
            return new ReplicationGetRangeResult<JToken>
            {
                Entities = entities.Select(e => e.Entity).ToList(),
                FirstId = entities.Any() ? entities.Min(e => e.Id) : 0,
                LastId = entities.Any() ? entities.Max(e => e.Id) : 0,
            };
        }

        object RevisionsSince(Call c)
        {
            var request = c.BodyAs<ReplicationRevisionListRequest>();
            return LoadEntities(c).Entities.Where(e => e.Sequence > request.SinceSequenceNumber).OrderBy(e => e.Sequence)
                .Take(request.BatchSize > 0 ? request.BatchSize : int.MaxValue)
                .Select(e => new ReplicatedEntityRevisionDetails { Gid = e.Gid, Rev = e.Rev, RevTime = e.RevTime, Sequence = e.Sequence })
                .ToList();
        }

        /// <summary>The gids whose revision the cloud lacks: unknown here, newer, or the same rev made at another time.</summary>
        object PresendCheck(Call c)
        {
            var offered = c.BodyAs<List<ReplicatedEntityRevision>>();
            var entities = LoadEntities(c).Entities;
            return offered.Where(o =>
                    entities.FirstOrDefault(e => e.Gid == o.Gid) is var held
                    && (held == null || o.Rev > held.Rev || (o.Rev == held.Rev && o.RevTime != held.RevTime)))
                .Select(o => o.Gid).Distinct().ToList();
        }

        object GetEntities(Call c)
        {
            var gids = c.BodyAs<List<Guid>>();
            return LoadEntities(c).Entities.Where(e => gids.Contains(e.Gid)).Select(e => new ReplicatedEntityDto<JToken>
            {
                Gid = e.Gid,
                Rev = e.Rev,
                RevTime = e.RevTime,
                Sequence = e.Sequence,
                RevisionTree = e.RevisionTree,
                Entity = e.Deleted ? null : e.Entity,
                IsMaster = false,
            }).ToList();
        }

        /// <summary>
        /// Applies each sent entity as 006's ReplicationHelper decides against the cloud's copy:
        /// take it, delete the copy, only move the revision, or leave it. Each change takes the
        /// next cloud sequence.
        /// </summary>
        object UpdateEntities(Call c)
        {
            var sent = c.BodyAs<List<ReplicatedEntityDto<JToken>>>();
            var store = LoadEntities(c);
            foreach (var dto in sent)
            {
                if (dto.Entity != null && dto.Entity.Type == JTokenType.Null)
                    dto.Entity = null;
                dto.RevisionTree = dto.RevisionTree ?? new List<ReplicationRevision>();
                var held = store.Entities.FirstOrDefault(e => e.Gid == dto.Gid);
                var decision = ReplicationHelper.WhatDoIDoWithThis(dto, held == null || held.Deleted ? null : held);
                if (decision.Action == ReplicationCheckResult.ReplicationResultAction.DoNothing)
                    continue;
                if (held == null)
                    store.Entities.Add(held = new CloudEntity { Gid = dto.Gid, Id = ++store.LastId });
                if (held.Rev != 0 || held.RevTime != null)
                    held.RevisionTree.Add(new ReplicationRevision { Rev = held.Rev, RevTime = held.RevTime });
                held.Rev = decision.NewRev;
                held.RevTime = decision.NewRevTime;
                if (decision.Action == ReplicationCheckResult.ReplicationResultAction.UpdateFromSource)
                {
                    held.Entity = dto.Entity;
                    held.Deleted = false;
                }
                else if (decision.Action == ReplicationCheckResult.ReplicationResultAction.DeleteTarget)
                {
                    held.Entity = null;
                    held.Deleted = true;
                }
                held.Sequence = ++store.LastSequence;
            }
            SaveEntities(c, store);
            return null;
        }

        /// <summary>The day an entity belongs to: its CreatedTime (inventory logs), else CreatedDate, ReportDate or ModifiedTime.</summary>
        static DateTime? DayOf(CloudEntity entity)
        {
            foreach (var name in new[] { "CreatedTime", "CreatedDate", "ReportDate", "ModifiedTime" })
                if (entity.Entity is JObject o && o[name] != null && o[name].Type == JTokenType.Date)
                    return ((DateTime)o[name]).Date;
                else if (entity.Entity is JObject s && s[name] != null && s[name].Type == JTokenType.String && DateTime.TryParse((string)s[name], out var d))
                    return d.Date;
            return null;
        }

        static List<JToken> EntitiesOfDay(List<CloudEntity> entities, DateTime day) =>
            entities.Where(e => DayOf(e) == day).Select(e => e.Entity).ToList();

        /// <summary>Per day, the same sums the store makes of its inventory logs.</summary>
        static List<StoreProductInventoryLogDailySummaryDto> DailySummaries(List<CloudEntity> entities, DateTime from, DateTime to)
        {
            int Sum(IEnumerable<CloudEntity> group, string name) => group.Sum(e => (int?)e.Entity?[name] ?? 0);
            return entities.Where(e => DayOf(e) is DateTime day && day >= from && day <= to)
                .GroupBy(e => DayOf(e).Value).OrderBy(g => g.Key)
                .Select(g => new StoreProductInventoryLogDailySummaryDto
                {
                    CreatedDate = g.Key,
                    QtyOnHand = Sum(g, "QtyOnHand"),
                    QtyOnHandReserved = Sum(g, "QtyOnHandReserved"),
                    QtyOnOrder = Sum(g, "QtyOnOrder"),
                    QtyOnOrderReserved = Sum(g, "QtyOnOrderReserved"),
                    RevSum = g.Sum(e => e.Rev),
                    Total = g.Count(),
                }).ToList();
        }

        object Summary(Call c)
        {
            var from = c.DateArg(c.Query["fromDate"]);
            var to = c.DateArg(c.Query["toDate"]);
            return DailySummaries(Entities(c, null), from, to)
                .Select(s => new ReplicatedEntitySummaryDto { ReportDate = s.CreatedDate, Summary = s.ToString() }).ToList();
        }

        /// <summary>
        /// Exports what the cloud holds of the store (each v2 entity route and each v3 entity
        /// type as a JSON array) into a zip, served at once from files/&lt;store id&gt;/&lt;job&gt;.zip.
        /// </summary>
        object QueueZipJob(Call c)
        {
            var job = new CloudDataZipGenJobStatusDto { Gid = Guid.NewGuid(), Status = CloudDataZipJobStatus.InProgress, QueueDateTime = DateTime.Now, StartedDateTime = DateTime.Now };
            var zipFile = c.File(Path.Combine("exports", job.Gid + ".zip"));
            Directory.CreateDirectory(Path.GetDirectoryName(zipFile));
            int files = 0;
            using (var zip = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                foreach (var definition in ReplicatedEntityDefinition.Entities)
                {
                    var entities = c.Read<EntityStore>(EntityFile(definition)).Entities.Where(e => !e.Deleted).Select(e => e.Entity).ToList();
                    if (!entities.Any())
                        continue;
                    using (var writer = new StreamWriter(zip.CreateEntry(definition.Route + ".json").Open()))
                        writer.Write(JsonConvert.SerializeObject(entities, Formatting.Indented));
                    files++;
                }
                foreach (var type in LoadV3(c).Items.GroupBy(i => i.Type))
                {
                    using (var writer = new StreamWriter(zip.CreateEntry("v3/" + type.Key + ".json").Open()))
                        writer.Write("[" + string.Join(",", type.OrderBy(i => i.MasterId).Select(i => i.Data)) + "]");
                    files++;
                }
            }
            job.Status = CloudDataZipJobStatus.Completed;
            job.CompletedDateTime = job.LastUpdate = DateTime.Now;
            job.FileUrl = $"{BaseUrl}files/{c.Store.Id}/{job.Gid}.zip";
            job.StatusText = $"{files} file(s) exported";
            var jobs = c.Read<List<CloudDataZipGenJobStatusDto>>("zipjobs.json");
            jobs.Add(job);
            c.Write("zipjobs.json", jobs);
            return Galtefen.CharmSysCloud.Dto.StoreApi.StoreData.QueueCloudDataZipGenJobResults.Success(job.Gid, job.StatusText);
        }

        object DownloadExport(Call c)
        {
            var store = LoadStores().FirstOrDefault(s => s.Id.ToString() == c["store"]);
            var name = c["name"];
            if (store == null || !name.EndsWith(".zip") || !Guid.TryParse(Path.GetFileNameWithoutExtension(name), out var gid))
                throw new HttpError(404, "No such file");
            var file = Path.Combine(StoreFolder(store), "exports", gid + ".zip");
            if (!File.Exists(file))
                throw new HttpError(404, "No such file");
            return File.ReadAllBytes(file);
        }
    }
}
