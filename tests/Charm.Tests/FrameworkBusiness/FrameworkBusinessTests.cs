using System;
using System.IO;
using System.Linq;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Services;
using Galtefen.Framework.Business.Services.Security;
using Xunit;

namespace Charm.Tests.FrameworkBusiness
{
    /// <summary>
    /// The framework business layer (010) on the XPO stand-in, each test on its own SQLite file
    /// (&lt;catalog&gt;.db in a temporary CHARM_DB_DIR).
    /// </summary>
    public class FrameworkBusinessTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "charm-fb-" + Guid.NewGuid().ToString("N"));
        private readonly string connectionString;
        private readonly IDataLayer dataLayer;
        private readonly int adminId;

        public FrameworkBusinessTests()
        {
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("CHARM_DB_DIR", dir);
            connectionString = MSSqlConnectionProvider.GetConnectionString("localhost", "charm");
            dataLayer = XpoDefault.GetDataLayer(connectionString, AutoCreateOption.DatabaseAndSchema);
            using (var uow = new UnitOfWork(dataLayer))
            {
                var admin = new User(uow) { userName = User.ADMIN_USER_NAME, name = "Administrator" };
                uow.CommitChanges();
                adminId = admin.id;
            }
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        private AppSession NewAppSession(Station station = null)
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                return new AppSession(dataLayer, uow.GetObjectByKey<User>(adminId), station, connectionString);
            }
        }

        private int CreateGroup(AppSession appSession, string name)
        {
            var dm = new SecurityGroupsManager(appSession).getNewGroupDetailManager();
            dm.group.Name = name;
            dm.commitChanges();
            using (var uow = new UnitOfWork(dataLayer))
            {
                return uow.Query<Group>().Single(g => g.Name == name).id;
            }
        }

        [Fact]
        public void UserAndGroupAreSavedAndReadBackInANewSession()
        {
            var appSession = NewAppSession();
            int groupId = CreateGroup(appSession, "Cashiers");

            var users = new SecurityUsersManager(appSession);
            var dm = users.getNewUserDetailManager();
            dm.user.userName = "ana";
            dm.user.password = "secret";
            dm.user.group = dm.xpoSession.GetObjectByKey<Group>(groupId);
            dm.commitChanges();

            using (var uow = new UnitOfWork(dataLayer))
            {
                var ana = uow.Query<User>().Single(u => u.userName == "ana");
                Assert.True(ana.id > 0);
                Assert.Equal("secret", ana.password);
                Assert.Equal("Cashiers", ana.group.Name);
                Assert.Contains(ana, ana.group.Users.Cast<User>());
                Assert.Equal(adminId, ana.createdBy.id);
                Assert.Same(ana.createdBy, uow.GetObjectByKey<User>(adminId));
                Assert.NotEqual(DateTime.MinValue, ana.createdTime);
            }
        }

        [Fact]
        public void SettingsWrittenThroughTheProvidersAreReadBack()
        {
            int stationId;
            using (var uow = new UnitOfWork(dataLayer))
            {
                var station = new Station(uow) { name = "POS1", uuid = "uuid-1" };
                uow.CommitChanges();
                stationId = station.id;
            }
            Station st;
            using (var uow = new UnitOfWork(dataLayer)) st = uow.GetObjectByKey<Station>(stationId);

            var writer = NewAppSession(st);
            writer.settings.system["system.storename"] = "Main store";
            writer.settings.station.setSetting("printer", "EPSON");
            writer.settings.station.setSetting("printer", "STAR");
            writer.settings.user.setSetting("theme", "dark");

            var reader = NewAppSession(st);
            Assert.Equal("Main store", reader.settings.system.getSettingAsString("system.storename"));
            Assert.Equal("STAR", reader.settings.station.getSettingAsString("printer"));
            Assert.Equal("dark", reader.settings.user.getSettingAsString("theme"));
            Assert.Equal("none", reader.settings.system.getSettingAsString("missing", "none"));
            using (var uow = new UnitOfWork(dataLayer))
            {
                Assert.Single(uow.GetObjectByKey<Station>(stationId).stationSettings);
            }
        }

        [Fact]
        public void ConcurrentChangeOfOneGroupRaisesTheLockingError()
        {
            var appSession = NewAppSession();
            int groupId = CreateGroup(appSession, "Managers");

            var first = new SecurityGroupDetailManager(appSession);
            first.loadById(groupId);
            var second = new SecurityGroupDetailManager(appSession);
            second.loadById(groupId);

            first.group.Name = "Store managers";
            first.commitChanges();
            second.group.Name = "Area managers";
            Assert.Throws<LockingException>(() => second.commitChanges());

            using (var uow = new UnitOfWork(dataLayer))
            {
                Assert.Equal("Store managers", uow.GetObjectByKey<Group>(groupId).Name);
            }
        }

        [Fact]
        public void AManagerMergedIntoTheCallersUnitOfWorkLoadsTheCallersObject()
        {
            var appSession = NewAppSession();
            using (var uow = new UnitOfWork(dataLayer))
            {
                var group = new Group(uow) { Name = "Cashiers" };
                var manager = new TransactionalDetailManager<Group>(appSession, uow, false);
                manager.load(group);
                Assert.Same(group, manager.bo);
            }
        }

        [Fact]
        public void ManagerCollectionFiltersWithALikeParameter()
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                new User(uow) { userName = "andres" };
                new User(uow) { userName = "ANA" };
                new User(uow) { userName = "bruno" };
                uow.CommitChanges();
            }
            var manager = new SecurityUsersManager(NewAppSession());
            var collection = new XPCollection(typeof(User))
            {
                Criteria = CriteriaOperator.Parse("userName LIKE ?", "an%"),
            };
            collection.Sorting.Add(new SortProperty("userName", SortingDirection.Ascending));
            manager.connectXPCollection(collection);

            Assert.Equal(new[] { "ANA", "andres" }, collection.Cast<User>().Select(u => u.userName));
        }

        [Fact]
        public void GroupAccessFollowsTheFunctionTreeAndGoesWithTheDeletedGroup()
        {
            using (var uow = new UnitOfWork(dataLayer))
            {
                var system = new Function(uow) { name = "system" };
                new Function(uow) { name = "groups", ParentFunction = system };
                new Function(uow) { name = "login", ParentFunction = system };
                uow.CommitChanges();
            }
            var admin = NewAppSession();
            var groups = new SecurityGroupsManager(admin);
            var gdm = groups.getNewGroupDetailManager();
            gdm.group.Name = "Cashiers";
            gdm.nodes.Single(n => n.name == "groups").assigned = false;
            gdm.commitChanges();

            var users = new SecurityUsersManager(admin);
            var udm = users.getNewUserDetailManager();
            udm.user.userName = "ana";
            udm.user.group = udm.xpoSession.Query<Group>().Single(g => g.Name == "Cashiers");
            udm.commitChanges();

            AppSession ana;
            using (var uow = new UnitOfWork(dataLayer))
            {
                ana = new AppSession(dataLayer, uow.Query<User>().Single(u => u.userName == "ana"), null, connectionString);
            }
            Assert.False(ana.secCheck(SecDefs.SYSTEM_GROUPS));
            Assert.True(ana.secCheck(SecDefs.SYSTEM_LOGIN));

            groups.deleteGroup(groups.xpoSession.Query<Group>().Single(g => g.Name == "Cashiers"));
            using (var uow = new UnitOfWork(dataLayer))
            {
                Assert.Empty(uow.Query<GroupFunctionAccess>());
                Assert.Null(uow.Query<User>().Single(u => u.userName == "ana").group);
            }
            Assert.False(ana.secCheck(SecDefs.SYSTEM_LOGIN));
        }

        [Fact]
        public void CommitWithAnOpenSubTransactionSavesTheWholeUnitOfWork()
        {
            int groupId = CreateGroup(NewAppSession(), "Stock");

            var tm = new TransactionalManager(NewAppSession());
            tm.xpoSession.GetObjectByKey<Group>(groupId).Name = "Warehouse";
            tm.beginSubTransaction();
            new Group(tm.xpoSession) { Name = "Stores" };
            tm.commitChanges();
            using (var uow = new UnitOfWork(dataLayer))
            {
                Assert.Equal("Warehouse", uow.GetObjectByKey<Group>(groupId).Name);
                Assert.Single(uow.Query<Group>().Where(g => g.Name == "Stores"));
            }
        }

        [Fact]
        public void RolledBackSubTransactionLeavesTheGroupAsItWas()
        {
            var appSession = NewAppSession();
            int groupId = CreateGroup(appSession, "Stock");

            var dm = new SecurityGroupDetailManager(appSession);
            dm.loadById(groupId);
            dm.beginSubTransaction();
            dm.group.Name = "Warehouse";
            dm.rollbackSubTransaction();
            Assert.Equal("Stock", dm.group.Name);

            dm.beginSubTransaction();
            dm.group.Name = "Inventory";
            dm.commitSubTransaction();
            dm.commitChanges();
            using (var uow = new UnitOfWork(dataLayer))
            {
                Assert.Equal("Inventory", uow.GetObjectByKey<Group>(groupId).Name);
            }
        }
    }
}
