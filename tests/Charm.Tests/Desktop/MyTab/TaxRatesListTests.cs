/*
 * Two tests check how tax rates behave across separate units of work. The first saves a rate,
 * loads every rate into an XPCollection in one unit of work, changes and commits the same rate
 * from a second unit of work nested inside it, and reads the list again after Reload. The second
 * puts the real TaxRatesGridView on a shown form, focuses the saved rate's row, and commits a
 * change to that rate from another unit of work. It then clicks Delete while ModalBoxes answers
 * Yes to every box, and expects a question, then an error, with the rate still in the database.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Charm.Tests.Business;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Galtefen.JSMS.Application.Main.Management.TaxRates;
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
                // The rate is found by id because other tests' rates share the table; it reads
                // 0.12 before the other unit of work changes it.
                Assert.Equal(0.12m, list.Cast<TaxTable>().Single(r => r.id == id).rate);

                using (var formUow = Session.BeginUnitOfWork())
                {
                    // formUow loads its own object by key, separate from the list's, and commits
                    // 0.15 to the database.
                    formUow.GetObjectByKey<TaxTable>(id).rate = 0.15m;
                    formUow.CommitChanges();
                }

                // Reload fetches the collection again, so the list's object picks up the 0.15
                // committed from the other unit of work.
                list.Reload();
                Assert.Equal(0.15m, list.Cast<TaxTable>().Single(r => r.id == id).rate);
            }
        }

        [Fact]
        public void ARateChangedElsewhereThenDeletedFromTheListSaysWhyAndStays()
        {
            int id;
            using (var uow = Session.BeginUnitOfWork())
            {
                var rate = new TaxTable(uow) { Description = "LIST-OLD", rate = 0.05m, Active = true };
                uow.CommitChanges();
                id = rate.id;
            }

            List<string> shown;
            using (var form = new Form())
            using (var list = new TaxRatesGridView(Session) { Dock = DockStyle.Fill })
            {
                form.Controls.Add(list);
                form.Show();
                // Find searches the whole control tree by name; Single fails if the grid is
                // missing or found twice, and MainView is cast to GridView.
                var view = (GridView)((GridControl)list.Controls.Find("gcTaxRates", true).Single()).MainView;
                // The row handle is the one whose object has the saved id; Single fails if the
                // rate is absent or listed twice.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(h => ((TaxTable)view.GetRow(h)).id == id);

                // another station changes the rate while the list shows it
                using (var uow = Session.BeginUnitOfWork())
                {
                    uow.GetObjectByKey<TaxTable>(id).rate = 0.06m;
                    uow.CommitChanges();
                }

                // Yes to the question, and the same closes the error box
                shown = ModalBoxes.Answer(form, DialogResult.Yes, () => ((SimpleButton)list.Controls.Find("sbDeleteTax", true).Single()).PerformClick());
                form.Close();
            }

            // The delete question comes first, then the error caused by the row being out of date;
            // afterwards the rate must still load by key.
            Assert.Equal(new[] { "Delete Rate", "Unexpected Error" }, shown);
            using (var uow = Session.BeginUnitOfWork())
                Assert.NotNull(uow.GetObjectByKey<TaxTable>(id));
        }
    }
}
