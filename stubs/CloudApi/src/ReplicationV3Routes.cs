// Cloud API stand-in: replication v3 store-to-cloud (status, items, entities, jobs, validation requests) and the bulk file job with its blob upload.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Galtefen.Charm.Objects.Replication;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.CharmSysCloud.Dto.StoreApi;

namespace CloudApi
{
    public partial class CloudApiServer
    {
        /// <summary>What the cloud holds of the store's v3 replication (repv3/state.json).</summary>
        public class RepV3State
        {
            /// <summary>Highest master sequence taken, per replication link.</summary>
            public Dictionary<string, int> LinkSequences { get; set; } = new Dictionary<string, int>();
            /// <summary>Sequence of the last bulk file imported: every link stands at least there.</summary>
            public int BulkSequence { get; set; }
            /// <summary>Set (by hand) to ask the store for a bulk file; cleared when the store opens a bulk job.</summary>
            public Guid? BulkFileRequestGid { get; set; }
            public List<ReplicationV3DataPayloadDto> Items { get; set; } = new List<ReplicationV3DataPayloadDto>();
        }

        /// <summary>One bulk file job (repv3/bulkjobs.json).</summary>
        public class BulkJob
        {
            public Guid JobId { get; set; }
            public DateTime CreatedTime { get; set; }
            public DateTime? UploadedTime { get; set; }
            public DateTime? ResumedTime { get; set; }
            public ReplicationV3BulkFileJobStatusResponseDto Status { get; set; }
            public ReplicationV3BulkFileIndexDto Index { get; set; }
            public Dictionary<string, int> Counts { get; set; }
        }

        const string V3 = "storeapi/v2/replication/v3/";

        void MapReplicationV3Routes()
        {
            Map("GET", V3 + "store2cloud", c => V3Status(c, LoadV3(c), LinkId(c)));
            Map("POST", V3 + "store2cloud", PutItems);
            Map("GET", V3 + "store2cloud/entities/{type}", GetV3Entities);
            Map("GET", V3 + "store2cloudjob", c => c.Read<List<ReplicationV3JobDto>>("repv3/jobs.json").Where(j => !j.Finished).ToList());
            Map("PUT", V3 + "store2cloudjob", UpdateJob);
            Map("POST", V3 + "store2cloudjob", BeginJob);
            Map("GET", V3 + "validationRequests", ValidationRequests);
            Map("POST", V3 + "validationRequests", AckValidationRequest);

            Map("GET", V3 + "store2cloudbulkfilejob/newjob", NewBulkJob);
            Map("GET", V3 + "store2cloudbulkfilejob/uploaded/{gid}", BulkUploaded);
            Map("GET", V3 + "store2cloudbulkfilejob/resumed/{gid}", BulkResumed);
            Map("GET", V3 + "store2cloudbulkfilejob/{gid}", c => FindBulkJob(c, c.Read<List<BulkJob>>("repv3/bulkjobs.json")).Status);
            // The blob route takes no credentials at all, unlike Azure Blob Storage, which refuses
            // a write that carries neither a shared access signature nor an account key; here the
            // only gate is a bulk job of that store still waiting for its upload.
            Map("PUT", "blob/{store}/{name}", PutBlob, anonymous: true);
        }

        static string LinkId(Call c) =>
            string.IsNullOrWhiteSpace(c.Query["replicationLinkId"]) ? throw new HttpError(400, "replicationLinkId is required") : c.Query["replicationLinkId"];

        RepV3State LoadV3(Call c) => c.Read<RepV3State>("repv3/state.json");

        static ReplicationV3StatusDto V3Status(Call c, RepV3State state, string linkId) => new ReplicationV3StatusDto
        {
            ReplicationLinkId = linkId,
            IsMaster = false,
            Sequence = Math.Max(state.LinkSequences.TryGetValue(linkId, out var seq) ? seq : 0, state.BulkSequence),
            SecondarySequence = state.Items.Count,
            BulkFileRequestGid = state.BulkFileRequestGid,
        };

        /// <summary>
        /// Takes the items in order: no Data deletes the entity, new data creates or updates it,
        /// the same data matches. Data that isn't JSON stops the batch there (with batchCommit,
        /// nothing of the batch is kept).
        /// </summary>
        object PutItems(Call c)
        {
            var linkId = LinkId(c);
            var batchCommit = string.Equals(c.Query["batchCommit"], "True", StringComparison.OrdinalIgnoreCase);
            var items = c.BodyAs<List<ReplicationV3DataPayloadDto>>();
            var state = LoadV3(c);
            var result = new ReplicationV3PutItemsResultDto();
            foreach (var item in items.OrderBy(i => i.MasterSeq))
            {
                var held = state.Items.FirstOrDefault(i => i.Type == item.Type && i.MasterId == item.MasterId);
                if (string.IsNullOrEmpty(item.Data))
                {
                    if (held != null)
                    {
                        state.Items.Remove(held);
                        result.EntitiesDeleted++;
                    }
                }
                else
                {
                    try { JToken.Parse(item.Data); }
                    catch (JsonException e)
                    {
                        result.Errored = true;
                        result.ErrorMessage = $"Data of {item.Type} {item.MasterId} is not JSON: {e.Message}";
                        result.ErrorSequence = item.MasterSeq;
                        result.ErrorMasterId = item.MasterId;
                        result.ErrorType = item.Type;
                        break;
                    }
                    if (held == null)
                    {
                        state.Items.Add(item);
                        result.EntitiesCreated++;
                    }
                    else if (JToken.DeepEquals(JToken.Parse(held.Data), JToken.Parse(item.Data)))
                    {
                        held.MasterSeq = item.MasterSeq;
                        result.EntitiesMatched++;
                    }
                    else
                    {
                        state.Items[state.Items.IndexOf(held)] = item;
                        result.EntitiesUpdated++;
                    }
                }
                result.LastSuccessfullyUpdatedSequence = item.MasterSeq;
            }
            if (result.Errored && batchCommit)
                return new ReplicationV3PutItemsResultDto
                {
                    Errored = true, ErrorMessage = result.ErrorMessage, ErrorSequence = result.ErrorSequence,
                    ErrorMasterId = result.ErrorMasterId, ErrorType = result.ErrorType,
                };
            if (result.LastSuccessfullyUpdatedSequence is int last)
                state.LinkSequences[linkId] = Math.Max(last, state.LinkSequences.TryGetValue(linkId, out var seq) ? seq : 0);
            c.Write("repv3/state.json", state);
            return result;
        }

        /// <summary>The entities of one type the cloud holds, as their DTOs, by master id after fromMasterId.</summary>
        object GetV3Entities(Call c)
        {
            var type = (ReplicatedEntityType)c.IntArg("type");
            int.TryParse(c.Query["fromMasterId"], out var from);
            if (!int.TryParse(c.Query["take"], out var take) || take <= 0)
                take = 100;
            return LoadV3(c).Items.Where(i => i.Type == type && i.MasterId > from).OrderBy(i => i.MasterId).Take(take)
                .Select(i => JToken.Parse(i.Data)).ToList();
        }

        /// <summary>Creates or updates a job by its gid and answers the job as kept.</summary>
        object UpdateJob(Call c)
        {
            var job = c.BodyAs<ReplicationV3JobDto>();
            if (job.JobGid == Guid.Empty)
                throw new HttpError(400, "JobGid is required");
            var jobs = c.Read<List<ReplicationV3JobDto>>("repv3/jobs.json");
            var held = jobs.FirstOrDefault(j => j.JobGid == job.JobGid);
            if (held != null)
            {
                job.CreatedTime = held.CreatedTime;
                // A progress report names only the job and its counts; what it leaves out stays.
                job.ReplicationLinkId = job.ReplicationLinkId ?? held.ReplicationLinkId;
                job.EntityFilter = job.EntityFilter ?? held.EntityFilter;
                job.InitialCloudSequence = job.InitialCloudSequence ?? held.InitialCloudSequence;
                job.InitialStoreSequence = job.InitialStoreSequence ?? held.InitialStoreSequence;
                job.StartTime = job.StartTime ?? held.StartTime;
                job.Comments = job.Comments ?? held.Comments;
                job.IsStoreJob |= held.IsStoreJob;
                job.IsValidationJob |= held.IsValidationJob;
                jobs.Remove(held);
            }
            job.CreatedTime = job.CreatedTime ?? DateTime.Now;
            job.LastUpdateTime = DateTime.Now;
            if (job.Error)
                job.LastErroredTime = job.LastErroredTime ?? DateTime.Now;
            if (job.Finished)
            {
                job.EndTime = job.EndTime ?? DateTime.Now;
                job.State = ReplicationV3JobState.Finished;
            }
            jobs.Add(job);
            c.Write("repv3/jobs.json", jobs);
            return job;
        }

        /// <summary>Opens a store replication job that runs up to TargetSequence.</summary>
        object BeginJob(Call c)
        {
            var start = c.BodyAs<ReplicationV3JobStartDto>();
            if (start.JobGid == Guid.Empty)
                throw new HttpError(400, "JobGid is required");
            var state = LoadV3(c);
            var job = new ReplicationV3JobDto
            {
                JobGid = start.JobGid,
                ReplicationLinkId = start.ReplicationLinkId,
                EntityFilter = start.EntityFilter,
                Comments = start.Comments,
                IsStoreJob = true,
                State = ReplicationV3JobState.Started,
                CreatedTime = DateTime.Now,
                StartTime = DateTime.Now,
                LastUpdateTime = DateTime.Now,
                TimesStarted = 1,
                InitialStoreSequence = start.TargetSequence,
                InitialCloudSequence = start.ReplicationLinkId == null ? state.BulkSequence : V3Status(c, state, start.ReplicationLinkId).Sequence,
            };
            var jobs = c.Read<List<ReplicationV3JobDto>>("repv3/jobs.json");
            jobs.RemoveAll(j => j.JobGid == job.JobGid);
            jobs.Add(job);
            c.Write("repv3/jobs.json", jobs);
            return job;
        }

        /// <summary>The validation requests laid in repv3/validationrequests.json that the store has not acknowledged.</summary>
        object ValidationRequests(Call c)
        {
            var acked = c.Read<List<Received<Guid>>>("repv3/validationacks.json").Select(a => a.Item).ToList();
            return c.Read<List<StoreReplicationV3ValidationRequestQueueDto>>("repv3/validationrequests.json").Where(r => !acked.Contains(r.Gid)).ToList();
        }

        object AckValidationRequest(Call c)
        {
            var ack = c.BodyAs<StoreReplicationV3ValidationRequestQueueAckDto>();
            if (!c.Read<List<StoreReplicationV3ValidationRequestQueueDto>>("repv3/validationrequests.json").Any(r => r.Gid == ack.Gid))
                throw new HttpError(404, $"No validation request {ack.Gid}");
            Append(c, "repv3/validationacks.json", ack.Gid);
            return null;
        }

        #region Bulk file jobs

        static BulkJob FindBulkJob(Call c, List<BulkJob> jobs) =>
            jobs.FirstOrDefault(j => j.JobId == c.GuidArg("gid")) ?? throw new HttpError(404, "No such bulk job");

        string BlobFile(StoreAccount store, Guid job) => Path.Combine(StoreFolder(store), "repv3", "bulk", job + ".zip");

        object NewBulkJob(Call c)
        {
            var job = new BulkJob
            {
                JobId = Guid.NewGuid(),
                CreatedTime = DateTime.Now,
                Status = new ReplicationV3BulkFileJobStatusResponseDto { Success = true, State = "WaitingForUpload", StatusMessage = "Waiting for the file", JobCompleted = false },
            };
            var jobs = c.Read<List<BulkJob>>("repv3/bulkjobs.json");
            jobs.Add(job);
            c.Write("repv3/bulkjobs.json", jobs);
            var state = LoadV3(c);
            if (state.BulkFileRequestGid != null)
            {
                state.BulkFileRequestGid = null;
                c.Write("repv3/state.json", state);
            }
            return new ReplicationV3BulkFileJobCreateResponseDto { Success = true, Message = "", JobId = job.JobId, UploadUrl = $"{BaseUrl}blob/{c.Store.Id}/{job.JobId}.zip" };
        }

        /// <summary>
        /// Imports the uploaded file: its index.json must name this store's key; each other entry
        /// is a JSON array of one kind of entity, counted. The links then stand at the file's sequence.
        /// </summary>
        object BulkUploaded(Call c)
        {
            var jobs = c.Read<List<BulkJob>>("repv3/bulkjobs.json");
            var job = FindBulkJob(c, jobs);
            var file = BlobFile(c.Store, job.JobId);
            if (!File.Exists(file))
                return new ReplicationV3BulkFileJobUploadCompletedResponseDto { Success = false, Message = "Nothing was uploaded for this job" };
            job.UploadedTime = DateTime.Now;
            try
            {
                using (var zip = ZipFile.OpenRead(file))
                {
                    var indexEntry = zip.GetEntry("index.json") ?? throw new InvalidDataException("The file has no index.json");
                    using (var reader = new StreamReader(indexEntry.Open()))
                        job.Index = JsonConvert.DeserializeObject<ReplicationV3BulkFileIndexDto>(reader.ReadToEnd());
                    if (job.Index?.ApiKey != c.Store.ApiKey)
                        throw new InvalidDataException("index.json names another store");
                    job.Counts = new Dictionary<string, int>();
                    foreach (var entry in zip.Entries.Where(e => e.FullName != "index.json"))
                        using (var reader = new JsonTextReader(new StreamReader(entry.Open())))
                            job.Counts[Path.GetFileNameWithoutExtension(entry.FullName)] = (JToken.ReadFrom(reader) as JArray ?? throw new InvalidDataException(entry.FullName + " is not a JSON array")).Count;
                }
                var state = LoadV3(c);
                state.BulkSequence = Math.Max(state.BulkSequence, job.Index.Sequence);
                c.Write("repv3/state.json", state);
                job.Status = new ReplicationV3BulkFileJobStatusResponseDto
                {
                    Success = true, JobCompleted = true, State = "Completed",
                    StatusMessage = $"Imported up to sequence {job.Index.Sequence}: " + string.Join(", ", job.Counts.Select(k => $"{k.Key} {k.Value}")),
                };
            }
            catch (Exception e) when (e is InvalidDataException || e is JsonException)
            {
                job.Status = new ReplicationV3BulkFileJobStatusResponseDto { Success = false, JobCompleted = true, State = "Failed", StatusMessage = e.Message, Message = e.Message };
            }
            c.Write("repv3/bulkjobs.json", jobs);
            return new ReplicationV3BulkFileJobUploadCompletedResponseDto { Success = true, Message = job.Status.StatusMessage };
        }

        object BulkResumed(Call c)
        {
            var jobs = c.Read<List<BulkJob>>("repv3/bulkjobs.json");
            var job = FindBulkJob(c, jobs);
            if (!job.Status.JobCompleted || !job.Status.Success)
                return new ReplicationV3BulkFileJobResumedResponseDto { Success = false, Message = "The job has not completed" };
            job.ResumedTime = DateTime.Now;
            c.Write("repv3/bulkjobs.json", jobs);
            return new ReplicationV3BulkFileJobResumedResponseDto { Success = true, Message = "Replication resumed" };
        }

        /// <summary>
        /// The upload address a bulk job hands out, answering as a blob store does: one Put Blob,
        /// or Put Block (comp=block) parts joined by Put Block List (comp=blocklist).
        /// </summary>
        object PutBlob(Call c)
        {
            var store = LoadStores().FirstOrDefault(s => s.Id.ToString() == c["store"]);
            if (store == null || !Guid.TryParse(Path.GetFileNameWithoutExtension(c["name"]), out var gid)
                || !ReadJson(Path.Combine(StoreFolder(store), "repv3", "bulkjobs.json"), () => new List<BulkJob>()).Any(j => j.JobId == gid && j.UploadedTime == null))
                throw new HttpError(404, "No bulk job waits for this upload");
            var file = BlobFile(store, gid);
            var blocks = file + ".blocks";
            Directory.CreateDirectory(blocks);
            string BlockFile(string id) => Path.Combine(blocks, BitConverter.ToString(Encoding.UTF8.GetBytes(id)).Replace("-", ""));
            var written = c.BodyBytes;
            switch (c.Query["comp"])
            {
                case "block":
                    // Any blockid string is stored as it is, unlike Azure, which requires a block
                    // id that is valid Base64, at most 64 bytes before encoding, and of the same
                    // length for every block of one blob.
                    File.WriteAllBytes(BlockFile(c.Query["blockid"] ?? throw new HttpError(400, "blockid is required")), c.BodyBytes);
                    break;
                case "blocklist":
                    var ids = XDocument.Load(new MemoryStream(c.BodyBytes)).Root.Elements().Select(e => e.Value).ToList();
                    if (ids.Any(id => !File.Exists(BlockFile(id))))
                        throw new HttpError(400, "The block list names a block not uploaded");
                    using (var output = File.Create(file))
                        foreach (var id in ids)
                        {
                            var bytes = File.ReadAllBytes(BlockFile(id));
                            output.Write(bytes, 0, bytes.Length);
                        }
                    Directory.Delete(blocks, true);
                    written = File.ReadAllBytes(file);
                    break;
                case null:
                    // A single upload is taken whatever its headers say, unlike Azure's Put Blob,
                    // which requires the x-ms-blob-type header on the request.
                    File.WriteAllBytes(file, c.BodyBytes);
                    Directory.Delete(blocks, true);
                    break;
                default:
                    throw new HttpError(400, "Unsupported comp=" + c.Query["comp"]);
            }
            string md5;
            using (var hash = MD5.Create())
                md5 = Convert.ToBase64String(hash.ComputeHash(c.BodyBytes));
            var reply = new Reply { Status = 201 };
            reply.Headers["ETag"] = "\"0x" + BitConverter.ToString(MD5.Create().ComputeHash(written)).Replace("-", "").Substring(0, 16) + "\"";
            reply.Headers["Last-Modified"] = DateTime.UtcNow.ToString("R");
            reply.Headers["Content-MD5"] = md5;
            reply.Headers["x-ms-request-id"] = Guid.NewGuid().ToString();
            reply.Headers["x-ms-version"] = c.Request.Headers["x-ms-version"] ?? "2019-07-07";
            reply.Headers["x-ms-request-server-encrypted"] = "false";
            return reply;
        }

        #endregion
    }
}
