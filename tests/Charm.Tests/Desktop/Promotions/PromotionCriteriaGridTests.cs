/*
 * One test binds a new promotion's DiscountProductFilterCriteria to a PropertyGridControl on a
 * shown form and types values into its cells the way a user would. It then commits, reloads the
 * promotion in a fresh unit of work and checks that the criteria were saved. The grid's first
 * child control is taken as its cell grid. The local Type helper finds a row by its trimmed
 * header, edits that row's first cell and ends the edit, so the value reaches the criteria before
 * the form closes and the commit runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Charm.Tests.Business;
using DevExpress.XtraVerticalGrid;
using Galtefen.Charm.Objects.Specs.Store.Filters;
using Galtefen.Charm.Objects.Specs.Store.Promotions;
using Galtefen.JSMS.Business.Model.Store.Promotions;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Xunit;

namespace Charm.Tests.Desktop.Promotions
{
    /// <summary>
    /// The promotion detail form's discount-products property grid (its SelectedObject is the promotion's
    /// DiscountProductFilterCriteria): a type and a style list typed into its cells are kept on the criteria
    /// and saved with the promotion, so the promotion covers those products only.
    /// </summary>
    [Collection("Business")]
    public class PromotionCriteriaGridTests
    {
        private readonly BusinessFixture _fixture;

        public PromotionCriteriaGridTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void TheCriteriaTypedIntoThePropertyGridLimitThePromotionToItsProducts()
        {
            int id;
            using (var uow = Session.BeginUnitOfWork())
            using (var form = new Form())
            {
                var promotion = new Promotion(uow) { Code = "GRID10", Title = "10% off two", DiscountType = PromotionDiscountType.Percent, DiscountAmount = 0.10m };
                var grid = new PropertyGridControl { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                grid.SelectedObject = promotion.DiscountProductFilterCriteria;
                form.Show();
                // The cast assumes the grid's first child control is a DataGridView and throws
                // otherwise.
                var cells = (DataGridView)grid.Controls[0];
                void Type(string row, string text)
                {
                    // Headers are compared after trimming; Single fails if no row, or more than
                    // one row, has that header.
                    cells.CurrentCell = cells.Rows.Cast<DataGridViewRow>().Single(r => (r.HeaderCell.Value as string)?.Trim() == row).Cells[0];
                    cells.BeginEdit(true);
                    cells.EditingControl.Text = text;
                    // EndEdit is what writes the typed text back from the editing control into the
                    // cell.
                    cells.EndEdit();
                }
                // The type is typed as the text "ListOfStyleNumbers", and the reloaded criteria
                // must then hold StyleNumberList.
                Type("Type", "ListOfStyleNumbers");
                // The style list is comma-separated, with no spaces, and names the two styles the
                // promotion is meant to cover.
                Type("SimpleFilterCriteria", "GRID-HAT,GRID-SCARF");
                form.Close();
                uow.CommitChanges();
                id = promotion.id;
            }

            using (var uow = Session.BeginUnitOfWork())
            {
                var criteria = uow.GetObjectByKey<Promotion>(id).DiscountProductFilterCriteria;
                Assert.Equal(ProductFilterCriteriaType.StyleNumberList, criteria.Type);
                // Both listed styles match; GRID-BELT is not in the list, so it must not match.
                Assert.True(criteria.IsMatch("GRID-HAT", null));
                Assert.True(criteria.IsMatch("GRID-SCARF", null));
                Assert.False(criteria.IsMatch("GRID-BELT", null));
            }
        }
    }
}
