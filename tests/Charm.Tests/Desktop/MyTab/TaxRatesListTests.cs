using System.Linq;
using Charm.Tests.Business;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Xunit;

namespace Charm.Tests.Desktop.MyTab
{
    /// <summary>
    /// The tax rates list of the Management tab keeps its rates in its own unit of work; the detail form
    /// saves an edited rate in another, and the list reloads its collection after the form reports OK.
    /// </summary>
    [Collection("Business")]
    public class TaxRatesListTests
    {
        private readonly BusinessFixture _fixture;

        public TaxRatesListTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void ARateEditedInItsFormShowsItsNewRateInTheListAfterTheReload()
        {
            int id;
            using (var uow = Session.BeginUnitOfWork())
            {
                var rate = new TaxTable(uow) { Description = "LIST-IVA", rate = 0.12m, Active = true };
                uow.CommitChanges();
                id = rate.id;
            }

            using (var listUow = Session.BeginUnitOfWork())
            {
                var list = new XPCollection(listUow, typeof(TaxTable));
                Assert.Equal(0.12m, list.Cast<TaxTable>().Single(r => r.id == id).rate);

                using (var formUow = Session.BeginUnitOfWork())
                {
                    formUow.GetObjectByKey<TaxTable>(id).rate = 0.15m;
                    formUow.CommitChanges();
                }

                list.Reload();
                Assert.Equal(0.15m, list.Cast<TaxTable>().Single(r => r.id == id).rate);
            }
        }
    }
}
