// Cloud API stand-in: computer registration, the refused licence, provisioning, orders, versions, backups and server state routes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Galtefen.Charm.Objects.DTO.Stats;
using Galtefen.CharmSysCloud.Dto;
using Galtefen.CharmSysCloud.Dto.CrashplanCheckApi;
using Galtefen.CharmSysCloud.Dto.StoreApi;
using Galtefen.CharmSysCloud.Dto.StoreApi.License;
using Galtefen.CharmSysCloud.Dto.StoreApi.Orders;
using Galtefen.CharmSysCloud.Dto.StoreApi.Realm;
using Galtefen.CharmSysCloud.Dto.StoreApi.VersionCheck;
using Galtefen.CharmSysCloud.Dto.WebApp.Account;
using Galtefen.CharmSysCloud.Dto.WebApp.Orders;
using Galtefen.CharmSysCloud.Dto.WebApp.Shared;

namespace CloudApi
{
    public partial class CloudApiServer
    {
        /// <summary>A computer registered to a store (computers.json).</summary>
        public class ComputerRecord
        {
            public Guid MachineGid { get; set; }
            public string Descrip { get; set; }
            public bool IsServer { get; set; }
            public string SaltId { get; set; }
            public string Secret { get; set; }
            public DateTime RegisteredTime { get; set; }
        }

        /// <summary>What the store said of one of its cloud orders (orderupdates.json).</summary>
        public class OrderUpdate
        {
            public Guid Gid { get; set; }
            public OrderDto.OrderStatuses? Status { get; set; }
            public List<Received<string>> Log { get; set; } = new List<Received<string>>();
        }

        /// <summary>A release posted through postnewversion (releases.json, shared by all stores).</summary>
        public class Release
        {
            public string Channel { get; set; }
            public string Version { get; set; }
            public string Url { get; set; }
            public DateTime PostedTime { get; set; }
        }

        void MapAccountRoutes()
        {
            Map("POST", "storeapi/v2/registration", RegisterComputer);
            Map("GET", "storeapi/v2/registration", CheckRegistration);
            Map("DELETE", "storeapi/v2/registration", UnregisterComputer);
            Map("POST", "storeapi/v2/registration/changesecret", ChangeSecret);
            Map("POST", "storeapi/license/registerServer/{key}", RegisterServer);
            Map("GET", "storeapi/license/get/{key}", GetLicense);
            Map("GET", "storeapi/license/ipadprovision/{key}", GetIosProvision);
            Map("GET", "storeapi/v2/charmcloudqueue", GetQueueProvisioning);
            Map("GET", "storeapi/v2/realm", GetRealm);

            Map("GET", "storeapi/order/GetPendingOrders/{key}", GetPendingOrders);
            Map("POST", "storeapi/order/UpdateOrderLog/{key}", UpdateOrderLog);
            Map("POST", "storeapi/order/UpdateOrderStatus/{key}", UpdateOrderStatus);

            Map("POST", "storeapi/charmrelease/Report/{key}", ReportVersion);
            Map("GET", "storeapi/v2/version", LatestVersion);
            Map("POST", "storeapi/charmrelease/postnewversion", PostNewVersion);
            Map("POST", "storeapi/version/UpdateCheck/{key}", UpdateCheck);

            Map("POST", "storeapi/v2/sqlbackup", PostSqlBackup);
            Map("POST", "storeapi/v2/charmbackupinfo", PostCharmBackup);
            Map("GET", "storeapi/v2/charmbackupinfo", GetCharmBackupInfo);
            Map("POST", "charmbackup/start_sqlbackup", c => Append(c, "serverbackups.json", c.BodyAs<StartSqlBackupDto>()));
            Map("POST", "charmbackup/finish_sqlbackup", c => Append(c, "serverbackups.json", c.BodyAs<FinishSqlBackupDto>()));
            Map("POST", "storeapi/v2/stats/serverState", PostServerState);
        }

        /// <summary>Adds the posted item to a log file of the store; the answer has no body.</summary>
        static object Append<T>(Call c, string file, T item)
        {
            var list = c.Read<List<Received<T>>>(file);
            list.Add(new Received<T> { ReceivedTime = DateTime.Now, ComputerGuid = c.ComputerGuid, Item = item });
            c.Write(file, list);
            return null;
        }

        static string NewSecret()
        {
            var bytes = new byte[24];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(bytes);
            return Convert.ToBase64String(bytes);
        }

        object RegisterComputer(Call c)
        {
            var dto = c.BodyAs<ComputerRegistrationDto>();
            if (dto.StoreApiKey != c.Store.ApiKey)
                return new ComputerRegistrationResultDto { Errored = true, ErrorMessage = "The store API key does not match the key of the call" };
            if (dto.MachineGid == Guid.Empty)
                return new ComputerRegistrationResultDto { Errored = true, ErrorMessage = "MachineGid is required" };

            var computers = c.Read<List<ComputerRecord>>("computers.json");
            var computer = computers.FirstOrDefault(x => x.MachineGid == dto.MachineGid);
            if (computer == null)
                computers.Add(computer = new ComputerRecord { MachineGid = dto.MachineGid, SaltId = Guid.NewGuid().ToString("N") });
            computer.Descrip = dto.Descrip;
            computer.IsServer = dto.IsServer;
            computer.Secret = NewSecret();
            computer.RegisteredTime = DateTime.Now;
            c.Write("computers.json", computers);
            return new ComputerRegistrationResultDto { Errored = false, ErrorMessage = "", SaltId = computer.SaltId, Secret = computer.Secret };
        }

        /// <summary>The computer of X-ComputerGuid, when it is registered and X-Secret is its secret.</summary>
        static ComputerRecord RegisteredComputer(Call c, List<ComputerRecord> computers, out string error)
        {
            error = null;
            var computer = Guid.TryParse(c.ComputerGuid, out var gid) ? computers.FirstOrDefault(x => x.MachineGid == gid) : null;
            if (computer == null)
                error = $"Computer '{c.ComputerGuid}' is not registered to store {c.Store.Id}";
            else if (computer.Secret != c.Request.Headers["X-Secret"])
                error = "The computer's secret does not match";
            return error == null ? computer : null;
        }

        object CheckRegistration(Call c)
        {
            RegisteredComputer(c, c.Read<List<ComputerRecord>>("computers.json"), out var error);
            return error == null ? OperationResultsDto.Success("Registered") : OperationResultsDto.Error(error);
        }

        object UnregisterComputer(Call c)
        {
            var computers = c.Read<List<ComputerRecord>>("computers.json");
            var computer = RegisteredComputer(c, computers, out var error);
            if (computer == null)
                return OperationResultsDto.Error(error);
            computers.Remove(computer);
            c.Write("computers.json", computers);
            return OperationResultsDto.Success("Unregistered");
        }

        object ChangeSecret(Call c)
        {
            var computers = c.Read<List<ComputerRecord>>("computers.json");
            var computer = RegisteredComputer(c, computers, out var error);
            if (computer == null)
                return new ComputerRegistrationResultDto { Errored = true, ErrorMessage = error };
            computer.Secret = NewSecret();
            c.Write("computers.json", computers);
            return new ComputerRegistrationResultDto { Errored = false, ErrorMessage = "", SaltId = computer.SaltId, Secret = computer.Secret };
        }

        object RegisterServer(Call c)
        {
            var dto = c.BodyAs<CharmServerRegistrationDto>();
            c.Write("server.json", new Received<CharmServerRegistrationDto> { ReceivedTime = DateTime.Now, ComputerGuid = c.ComputerGuid, Item = dto });
            return null;
        }

        /// <summary>A licence-server stand-in grants no licence: every request is refused.</summary>
        object GetLicense(Call c)
        {
            throw new HttpError(403, "This cloud API stand-in grants no licence");
        }

        /// <summary>
        /// The iPad provisioning of provision.json, with the address the store server registered
        /// last through registerServer.
        /// </summary>
        object GetIosProvision(Call c)
        {
            var provision = c.Read<CharmIosProvisionDto>("provision.json");
            var server = c.Read<Received<CharmServerRegistrationDto>>("server.json");
            if (server.Item?.IpAddress != null)
                provision.serverIP = server.Item.IpAddress;
            if (provision.serverIP == null && provision.charmURL == null && provision.couchURL == null)
                throw new HttpError(404, "Store has no iPad provisioning (provision.json) and no registered server");
            return provision;
        }

        object GetQueueProvisioning(Call c)
        {
            var file = c.File("charmcloudqueue.json");
            if (File.Exists(file))
                return ReadJson(file, () => new CharmQueueProvisioning());
            // No queue is provisioned for this store: the empty configuration.
            return new CharmQueueProvisioning { StoreComputerGid = Guid.TryParse(c.ComputerGuid, out var gid) ? gid : Guid.Empty };
        }

        object GetRealm(Call c)
        {
            var file = c.File("realm.json");
            if (!File.Exists(file))
                return new StoreRealmDto { StoreGid = c.Store.Gid };
            var realm = ReadJson(file, () => new StoreRealmDto());
            realm.StoreGid = c.Store.Gid;
            return realm;
        }

        /// <summary>
        /// The orders of orders.json the store has not taken yet: those it has given no status,
        /// or that still stand at Submitted.
        /// </summary>
        object GetPendingOrders(Call c)
        {
            var updates = c.Read<List<OrderUpdate>>("orderupdates.json");
            return c.Read<List<StoreOrderDto>>("orders.json")
                .Where(o => updates.FirstOrDefault(u => u.Gid == o.Gid)?.Status is var status
                            && (status == null || status == OrderDto.OrderStatuses.Submitted))
                .ToList();
        }

        OrderUpdate FindOrder(Call c, List<OrderUpdate> updates, Guid gid)
        {
            if (!c.Read<List<StoreOrderDto>>("orders.json").Any(o => o.Gid == gid))
                throw new HttpError(404, $"Order {gid} is not an order of store {c.Store.Id}");
            var update = updates.FirstOrDefault(u => u.Gid == gid);
            if (update == null)
                updates.Add(update = new OrderUpdate { Gid = gid });
            return update;
        }

        object UpdateOrderLog(Call c)
        {
            var dto = c.BodyAs<StoreOrderLogUpdateDto>();
            var updates = c.Read<List<OrderUpdate>>("orderupdates.json");
            FindOrder(c, updates, dto.Gid).Log.Add(new Received<string> { ReceivedTime = DateTime.Now, ComputerGuid = c.ComputerGuid, Item = dto.Message });
            c.Write("orderupdates.json", updates);
            return null;
        }

        object UpdateOrderStatus(Call c)
        {
            var dto = c.BodyAs<StoreOrderStatusUpdateDto>();
            var updates = c.Read<List<OrderUpdate>>("orderupdates.json");
            var update = FindOrder(c, updates, dto.Gid);
            update.Status = dto.NewStatus;
            update.Log.Add(new Received<string> { ReceivedTime = DateTime.Now, ComputerGuid = c.ComputerGuid, Item = "Status " + dto.NewStatus });
            c.Write("orderupdates.json", updates);
            return null;
        }

        object ReportVersion(Call c)
        {
            var dto = c.BodyAs<VersionReportDto>();
            var reports = c.Read<List<Received<VersionReportDto>>>("versionreports.json");
            reports.RemoveAll(r => r.Item.MachineGid == dto.MachineGid);
            reports.Add(new Received<VersionReportDto> { ReceivedTime = DateTime.Now, ComputerGuid = c.ComputerGuid, Item = dto });
            c.Write("versionreports.json", reports);
            return null;
        }

        List<Release> LoadReleases() => ReadJson(Path.Combine(DataFolder, "releases.json"), () => new List<Release>());

        static Version ParseVersion(string text) => Version.TryParse(text ?? "", out var v) ? v : new Version(0, 0);

        /// <summary>The highest release posted on the store's channel, or null.</summary>
        Release LatestRelease(Call c) =>
            LoadReleases().Where(r => string.Equals(r.Channel, c.Store.ReleaseChannel, StringComparison.OrdinalIgnoreCase))
                .OrderBy(r => ParseVersion(r.Version)).ThenBy(r => r.PostedTime).LastOrDefault();

        object LatestVersion(Call c)
        {
            if (string.IsNullOrEmpty(c.Store.ReleaseChannel))
                return new StoreVersionResultsDto { Error = true, Message = $"Store {c.Store.Id} follows no release channel" };
            var latest = LatestRelease(c);
            if (latest == null)
                return new StoreVersionResultsDto { Error = true, Message = $"No release on channel {c.Store.ReleaseChannel}", Channel = c.Store.ReleaseChannel };
            return new StoreVersionResultsDto { Error = false, Message = "", Version = latest.Version, Channel = latest.Channel, Url = latest.Url, Ring = 0 };
        }

        /// <summary>
        /// Takes a release when its Key is the one in release.key of the data folder; with no such
        /// file no release is taken.
        /// </summary>
        object PostNewVersion(Call c)
        {
            var dto = c.BodyAs<NewCharmVersionDto>();
            var keyFile = Path.Combine(DataFolder, "release.key");
            if (!File.Exists(keyFile) || string.IsNullOrEmpty(dto.Key) || File.ReadAllText(keyFile).Trim() != dto.Key
                || string.IsNullOrWhiteSpace(dto.Channel) || string.IsNullOrWhiteSpace(dto.Version) || string.IsNullOrWhiteSpace(dto.Url))
                return new NewCharmVersionResultsDto { Success = false };
            var releases = LoadReleases();
            releases.Add(new Release { Channel = dto.Channel, Version = dto.Version, Url = dto.Url, PostedTime = DateTime.Now });
            WriteJson(Path.Combine(DataFolder, "releases.json"), releases);
            return new NewCharmVersionResultsDto { Success = true };
        }

        object UpdateCheck(Call c)
        {
            var dto = c.BodyAs<UpdateCheckDto>();
            var latest = LatestRelease(c);
            if (latest == null || ParseVersion(latest.Version) <= ParseVersion(dto.CurrentVersion))
                return new UpdateCheckResultsDto { DoUpgrade = false };
            return new UpdateCheckResultsDto { DoUpgrade = true, Url = latest.Url };
        }

        object PostSqlBackup(Call c)
        {
            Append(c, "sqlbackups.json", c.BodyAs<ComputerSqlBackupLogEntryDto>());
            return new ResultsDto().WithSuccess();
        }

        object PostCharmBackup(Call c)
        {
            var dto = c.BodyAs<ComputerCharmBackupLogEntryDto>();
            var list = c.Read<List<Received<ComputerCharmBackupLogEntryDto>>>("charmbackups.json");
            // A run is posted when it starts and again when it finishes: the later post replaces it.
            list.RemoveAll(r => r.Item.Gid == dto.Gid);
            list.Add(new Received<ComputerCharmBackupLogEntryDto> { ReceivedTime = DateTime.Now, ComputerGuid = c.ComputerGuid, Item = dto });
            c.Write("charmbackups.json", list);
            return new ResultsDto().WithSuccess();
        }

        object GetCharmBackupInfo(Call c)
        {
            var file = c.File("backupinfo.json");
            if (!File.Exists(file))
                throw new HttpError(404, $"Store {c.Store.Id} has no backup settings (backupinfo.json)");
            return ReadJson(file, () => new StoreBackupDto());
        }

        object PostServerState(Call c)
        {
            var dto = c.BodyAs<ServerStateDto>();
            var states = c.Read<List<Received<ServerStateDto>>>("serverstate.json");
            states.RemoveAll(s => s.ComputerGuid == c.ComputerGuid);
            states.Add(new Received<ServerStateDto> { ReceivedTime = DateTime.Now, ComputerGuid = c.ComputerGuid, Item = dto });
            c.Write("serverstate.json", states);
            return null;
        }
    }
}
