using System;
using System.ComponentModel;
using System.Linq;
using Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.LineItemDetail;
using Galtefen.JSMS.Business.Model;
using Xunit;

namespace Charm.Tests.Desktop.Sales
{
    /// <summary>
    /// The sale line detail's discount type list, as its InitializeComponent reads it from the view's resources:
    /// each entry's value is the DiscountType the view compares and stores (Backout Tax opens the back-out dialog).
    /// </summary>
    public class LineDetailDiscountTypeTests
    {
        [Fact]
        public void TheDiscountTypeListOffersEachDiscountTypeUnderItsValue()
        {
            var resources = new ComponentResourceManager(typeof(InvoiceLineItemDetailView));
            var values = new[] { "Items1", "Items4", "Items7", "Items10" }
                .Select(key => (int)resources.GetObject("imageComboBoxEdit1.Properties." + key));
            Assert.Equal(Enum.GetValues(typeof(InvoiceDetail.DiscountType)).Cast<int>(), values);
            Assert.Equal("Backout Tax", resources.GetString("imageComboBoxEdit1.Properties.Items9"));
        }
    }
}
