using System.Linq;
using System.Windows.Forms;
using Charm.Tests.Business;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using Galtefen.JSMS.Application.Product;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Xunit;

namespace Charm.Tests.Desktop.Products
{
    /// <summary>
    /// The vendor detail form as the Inventory tab opens it: the layout item holding the Linear Inch box is
    /// captioned from that box's name, and the box takes numbers only, so a letter never reaches its binding; the
    /// toolbar's Save, Print and Delete buttons are captioned from the images they show, not "Button Item 1" to "3";
    /// a grid column reads its name's words without the "col" prefix.
    /// </summary>
    [Collection("Business")]
    public class VendorDetailCaptionTests
    {
        private readonly BusinessFixture _fixture;

        public VendorDetailCaptionTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void TheLinearInchBoxIsCaptionedAndNumeric()
        {
            using (var form = new VendorDetailView(_fixture.AppState.systemSession))
            {
                var layout = form.Controls.OfType<LayoutControl>().Single();
                var item = layout.Items.OfType<LayoutControlItem>().Single(i => i.Control?.Name == "txtLinearInch");

                Assert.Equal("Linear Inch", item.Text);
                Assert.Equal(MaskType.Numeric, ((TextEdit)item.Control).Properties.Mask.MaskType);
                Assert.Equal(new[] { "Save", "Printer", "Remove" },
                    form.Controls.OfType<MenuStrip>().Single().Items.Cast<ToolStripItem>().Select(i => i.Text).Where(t => t.Length > 0).Take(3));
                Assert.Equal("Full Address", layout.Items.OfType<LayoutControlItem>().Select(i => i.Control).OfType<GridControl>()
                    .SelectMany(g => ((GridView)g.MainView).Columns.Cast<GridColumn>()).Single(c => c.Name == "colfullAddress").Caption);
            }
        }
    }
}
