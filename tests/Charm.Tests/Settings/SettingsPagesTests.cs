/*
 * Drives two settings pages' view models straight over the session's system settings and checks
 * each value through the code that uses it. One page sets the document and tax types a customer
 * gets when it becomes a company; the other sets the backup schedule the backup repository reads.
 * Each value is read back through a new SettingsCoordinator on the same session, so it must reach
 * the settings and not just stay in the page's object.
 */
using System;
using Charm.Tests.Business;
using Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.SystemPages;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Lookups;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup;
using Xunit;
using CustomerType = Galtefen.Charm.Objects.Customers.CustomerType;

namespace Charm.Tests.Settings
{
    /// <summary>
    /// The settings pages' jobs through the view models their editors are bound to, over the
    /// session's system settings as the pages take them: what a page keeps is what the code that
    /// uses the setting reads.
    /// </summary>
    [Collection("Business")]
    public class SettingsPagesTests
    {
        private readonly BusinessFixture _fixture;

        public SettingsPagesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void TheCustomerDefaultsPageSetsTheTypesANewCompanyCustomerTakes()
        {
            var session = _fixture.AppState.systemSession;
            Guid docGid, taxGid;
            // The document and tax types are committed first, and their Gids are what the page
            // stores.
            using (var uow = session.BeginUnitOfWork())
            {
                var doc = new CustomerIdDocumentType(uow) { Code = "RUC", Descrip = "RUC", IsActive = true };
                var tax = new CustomerTaxType(uow) { Code = "RI", Descrip = "Responsable inscripto", IsActive = true };
                uow.CommitChanges();
                docGid = doc.Gid;
                taxGid = tax.Gid;
            }

            // Setting the two properties is all the page does to keep them; no save call follows.
            var page = new CustomerDefaultsViewModel(session.settings.system)
            {
                DefaultDocTypeCompany = docGid,
                DefaultTaxTypeCompany = taxGid
            };
            Assert.Equal(taxGid, new CustomerDefaultsViewModel(new SettingsCoordinator(session).system).DefaultTaxTypeCompany);

            using (var uow = session.BeginUnitOfWork())
            {
                var customer = new Customer(uow) { CustomerType = CustomerType.PERSON };
                // The customer starts as a person and is switched to a company through its integer
                // type, and that switch is what fills in the two defaults.
                customer.CustomerTypeAsInt = (int)CustomerType.COMPANY;
                Assert.Equal(docGid, customer.customerIdDocumentType?.Gid);
                Assert.Equal(taxGid, customer.CustomerTaxType?.Gid);
            }
        }

        [Fact]
        public void TheBackupsPageWritesTheScheduleTheBackupServiceReadsAndShowsItsDefaultsUntilThen()
        {
            var session = _fixture.AppState.systemSession;
            var page = new DatabaseBackupsViewModel(session.settings.system);
            // Before any schedule is written, the page shows the schedule's default transaction
            // log interval.
            Assert.Equal(BackupScheduleSettings.DefaultTransactionLogEvery, page.TransactionLogEvery);

            page.IncrementalEvery = TimeSpan.FromMinutes(30);
            page.FullBackupAt = TimeSpan.FromHours(2);

            var schedule = new BackupScheduleSettingsRepository(new SettingsCoordinator(session)).GetScheduleSettings();
            Assert.Equal(TimeSpan.FromMinutes(30), schedule.IncrementalEvery);
            Assert.Equal(TimeSpan.FromHours(2), schedule.FullBackupAt);
            // The full backup interval was never set, so the repository gives its default.
            Assert.Equal(BackupScheduleSettings.DefaultFullBackupEvery, schedule.FullBackupEvery);
        }
    }
}
